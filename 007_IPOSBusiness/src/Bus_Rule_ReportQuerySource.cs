/*
 * Builds MySQL report queries as strings, runs each on its own BaseDataSourceRule connection, and
 * returns a DataTable, a scalar or an int. Most queries are fixed SELECT and UNION ALL text.
 * Caller-built fragments are joined into it by plain concatenation: extra WHERE conditions, join
 * clauses, and select or group-by column lists. Each fragment must therefore already be valid SQL
 * for the place it lands. Attribute helpers read the configured product, customer and member
 * attribute lists and emit select columns, group-by columns and left joins whose aliases must line
 * up. Payment-type helpers query ipos_jsfs and return quoted Id lists for IN clauses.
 */
using System;
using System.Data;
using System.Data.Common;
using AlsaRix.BaseDataSourceRule;
using IPOS_Common;
using MySql.Data.MySqlClient;

namespace IPOS_Business
{
    /// <summary>
    /// Holds no fields, so every method stands alone. Each opens and disposes its own
    /// BaseDataSourceRule, and each attribute or payment helper re-reads its configuration on every
    /// call. One report query can therefore trigger several extra lookups before it runs.
    /// </summary>
    public static class Bus_Rule_ReportQuerySource
    {
        /// <summary>
        /// 取得进销存分析数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetKcSjFxDataSource(string sQtlsdWhere, string sCkwqrWhere, string sDdcrkWhere, string sXzWhere, string sSColor, string sGroupGG, string sWhere, string sQBSP)
        {
            // Eleven UNION ALL branches put each stock movement's quantity into exactly one of sl,
            // ckwqr, ddck or ddrk, with zero in the rest (0, 00 and 000 are all zero). Outflows
            // such as ipos_qtlsdtj, ipos_lsxhdtj and the outkw_id copy of ipos_zdykdtj are negated
            // and inflows kept positive, so 实际库存 is their sum per group. For example, 10 received
            // and 3 sold give 10 + (-3) = 7, and 吊牌金额 is 7 times bzj. Because bzj is in the group
            // by, one product at two prices yields two rows.
            string strSql = "SELECT sp.spdm as 商品代码 ,sp.spmc as 商品名称 ,zd_id as zd_id ,kh.khdm 终端代码,kh.khmc 终端名称,sum(tmp.sl) as 实际库存,tmp.bzj as 吊牌价 ,sum(tmp.sl) * tmp.bzj 吊牌金额,sum(ckwqr) as 出库未确认 ,  sum(ddck) as 等待出库 ,  sum(ddrk) as 等待入库,0 标准售价, 0.00 标准金额,0 参考价, 0.00 参考金额,tmp.sp_id as sp_id" + sSColor + " ,pp.ppmc as '品牌',dl.dlmc  as '大类',nd.ndmc as '年度',jj.jjmc as '季节' ,bd.bdmc as '波段',xl.xlmc as '系列',sx.sxmc as '色系'" + Bus_Rule_ReportQuerySource.GetColmunFx() +
                                " FROM (  SELECT org_id as org_id ,  zd_id as zd_id ,  -sl as sl ,  ckj as bzj ,  0 as ckwqr , 00 as ddck ,000 as ddrk , sp_id as sp_id,gg1_id as gg1_id ,  gg2_id as gg2_id ,  gg3_id as gg3_id ,  kw_id as kw_id ,  spdm as spdm ,  spmc as spmc ,  gg1nt as gg1nt  FROM ipos_qtlsdtj tj WHERE 1 = 1 " + sQtlsdWhere +
                                    "  UNION ALL  SELECT  org_id as org_id ,  zd_id as zd_id ,  -sl as sl ,  ckj as bzj ,  0 as ckwqr , 00 as ddck , 000 as ddrk ,  sp_id as sp_id,gg1_id as gg1_id ,  gg2_id as gg2_id ,  gg3_id as gg3_id ,  kw_id as kw_id ,  spdm as spdm ,  spmc as spmc ,  gg1nt as gg1nt FROM ipos_zdthdtj tj WHERE 1 = 1  " + sXzWhere +
                                    " UNION ALL  SELECT  org_id as org_id ,  zd_id as zd_id ,  sl as sl ,  ckj as bzj ,  0 as ckwqr ,  00 as ddck ,  000 as ddrk ,  sp_id as sp_id,gg1_id as gg1_id ,  gg2_id as gg2_id ,  gg3_id as gg3_id ,  kw_id as kw_id ,  spdm as spdm ,  spmc as spmc ,  gg1nt as gg1nt   FROM ipos_zdjhdtj tj WHERE 1 = 1 " + sXzWhere +
                                    "  UNION ALL  SELECT  org_id as org_id ,  zd_id as zd_id ,  0 as sl ,  ckj as bzj ,  sl as ckwqr ,  00 as ddck ,  000 as ddrk ,  sp_id as sp_id,gg1_id as gg1_id ,  gg2_id as gg2_id ,  gg3_id as gg3_id ,  kw_id as kw_id ,  spdm as spdm ,  spmc as spmc ,  gg1nt as gg1nt FROM ipos_zdthdtj tj WHERE 1 = 1   " + sCkwqrWhere +
                                    "    UNION ALL  SELECT  org_id as org_id ,  zd_id as zd_id ,  0 as sl ,  ckj as bzj ,  00 as ckwqr ,  sl as ddck ,  000 as ddrk ,  sp_id as sp_id,gg1_id as gg1_id ,  gg2_id as gg2_id ,  gg3_id as gg3_id ,  kw_id as kw_id ,  spdm as spdm ,  spmc as spmc ,  gg1nt as gg1nt FROM ipos_zdthdtj tj WHERE 1 = 1  " + sDdcrkWhere +
                                    " UNION ALL  SELECT  org_id as org_id ,  zd_id as zd_id ,  0 as sl ,  ckj as bzj ,  00 as ckwqr ,  000 as ddck ,  sl as ddrk ,  sp_id as sp_id,gg1_id as gg1_id ,  gg2_id as gg2_id ,  gg3_id as gg3_id ,  kw_id as kw_id ,  spdm as spdm ,  spmc as spmc ,  gg1nt as gg1nt FROM ipos_zdjhdtj tj WHERE 1 = 1  " + sDdcrkWhere +
                                    " UNION ALL  SELECT  org_id as org_id ,  zd_id as zd_id ,  -sl as sl ,  ckj as bzj ,  0 as ckwqr ,  00 as ddck ,  000 as ddrk ,  sp_id as sp_id,gg1_id as gg1_id ,  gg2_id as gg2_id ,  gg3_id as gg3_id ,  kw_id as kw_id ,  spdm as spdm ,  spmc as spmc ,  gg1nt as gg1nt FROM ipos_lsxhdtj tj WHERE 1 = 1 " + sQtlsdWhere +
                                    " UNION ALL  SELECT  org_id as org_id ,  zd_id as zd_id ,  sl as sl ,  ckj as bzj ,  0 as ckwqr ,  00 as ddck ,  000 as ddrk ,  sp_id as sp_id,gg1_id as gg1_id ,  gg2_id as gg2_id ,  gg3_id as gg3_id ,  kw_id as kw_id ,  spdm as spdm ,  spmc as spmc ,  gg1nt as gg1nt FROM ipos_lsthdtj tj WHERE 1 = 1" + sQtlsdWhere +
                                    " UNION ALL  SELECT  org_id as org_id ,  zd_id as zd_id ,  sl as sl ,  ckj as bzj ,  0 as ckwqr ,  00 as ddck ,  000 as ddrk ,  sp_id as sp_id,gg1_id as gg1_id ,  gg2_id as gg2_id ,  gg3_id as gg3_id ,  kw_id as kw_id ,  spdm as spdm ,  spmc as spmc ,  gg1nt as gg1nt FROM ipos_zdtzdtj tj WHERE 1 = 1" + sQtlsdWhere +
                                    " UNION ALL  SELECT  org_id as org_id ,  zd_id as zd_id ,  -sl as sl ,  ckj as bzj ,  0 as ckwqr ,  00 as ddck ,  000 as ddrk ,  sp_id as sp_id,gg1_id as gg1_id ,  gg2_id as gg2_id ,  gg3_id as gg3_id ,  outkw_id as kw_id ,  spdm as spdm ,  spmc as spmc ,  gg1nt as gg1nt FROM ipos_zdykdtj tj WHERE 1 = 1 " + sXzWhere +
                                    " UNION ALL  SELECT  org_id as org_id ,  zd_id as zd_id ,  sl as sl ,  ckj as bzj ,  0 as ckwqr ,  00 as ddck ,  000 as ddrk ,  sp_id as sp_id,gg1_id as gg1_id ,  gg2_id as gg2_id ,  gg3_id as gg3_id ,  inkw_id as kw_id ,  spdm as spdm ,  spmc as spmc ,  gg1nt as gg1nt FROM ipos_zdykdtj tj WHERE 1 = 1  " + sXzWhere +
                                    " ) tmp  inner join  com_base_kehu kh on kh.Id =tmp.zd_id inner join com_base_shangpin sp on sp.Id=tmp.sp_id " + sQBSP + " inner join com_base_guige1 gg1 on gg1.Id=tmp.gg1_id inner join com_base_guige2 gg2 on gg2.Id=tmp.gg2_id left join com_base_pinpai pp on pp.Id=sp.pp_id left join com_base_dalei dl on dl.Id=sp.dl_id left join com_base_niandu nd on nd.Id =sp.nd_id left join com_base_jijie jj on jj.Id =sp.jj_id left join com_base_boduan bd on bd.Id =sp.bd_id left join com_base_xilie xl on xl.Id =sp.xl_id left join com_base_sexi sx on sx.Id=sp.sx_id " + Bus_Rule_ReportQuerySource.GetLeftSPFx() + " " + sWhere + "  group by zd_id,sp_id,kw_id,kh.khdm,kh.khmc,sp.spdm,sp.spmc,tmp.bzj " + sGroupGG + "  order by sp.spdm ";

            // The text above expects these fragments. sQtlsdWhere filters the qtlsdtj, lsxhdtj,
            // lsthdtj and zdtzdtj branches. sXzWhere filters the zdthdtj, zdjhdtj and both zdykdtj
            // branches. sCkwqrWhere and sDdcrkWhere filter the pending-quantity branches. Each
            // follows WHERE 1 = 1, so it must start with AND or be empty. sWhere comes after the
            // joins with no WHERE of its own, so a non-empty value must bring one. sSColor and
            // sGroupGG need a leading comma. sQBSP sits between the product join and the guige1
            // join, so it must be join text.
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
               // The return sits inside the using block, so the BaseDataSourceRule is disposed
               // after the table is obtained and before the caller receives it. It is also
               // disposed when the query throws.
               return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }         
        }

        /// <summary>
        /// 构建进销存分析数据列
        /// </summary>
        /// <returns></returns>
        public static DataTable SetDataColumn()
        {
            // Builds an empty, schema-only table for rows added in memory; nothing is read from
            // the database here.
            DataTable dt = new DataTable();
            DataColumn dc = dt.Columns.Add("id", typeof(int));
            // With AutoIncrement, seed -1 and step -1, added rows receive ids -1, -2, -3 and so
            // on, so they stay negative. ReadOnly blocks editing an id once assigned, and
            // AllowDBNull false rejects a null id.
            dc.AutoIncrement = true;
            dc.ReadOnly = true;
            dc.AutoIncrementSeed = -1;
            dc.AutoIncrementStep = -1;
            dc.AllowDBNull = false;
            // The remaining columns keep the listed order and fixed types, and values put in them
            // must convert to those types. For example, dpje and DPJ take decimal, while sl,
            // ckwqr, ddck and ddrk take int.
            dt.Columns.Add(new DataColumn("zd_id", typeof(int)));
            dt.Columns.Add(new DataColumn("khdm", typeof(string)));
            dt.Columns.Add(new DataColumn("khmc", typeof(int)));
            dt.Columns.Add(new DataColumn("sl", typeof(int)));
            dt.Columns.Add(new DataColumn("dpje", typeof(decimal)));
            dt.Columns.Add(new DataColumn("DPJ", typeof(decimal)));
            dt.Columns.Add(new DataColumn("ckwqr", typeof(int)));
            dt.Columns.Add(new DataColumn("ddck", typeof(int)));
            dt.Columns.Add(new DataColumn("ddrk", typeof(int)));
            dt.Columns.Add(new DataColumn("sp_id", typeof(int)));
            dt.Columns.Add(new DataColumn("gg1_id", typeof(int)));
            dt.Columns.Add(new DataColumn("gg2_id", typeof(int)));
            dt.Columns.Add(new DataColumn("gg3_id", typeof(int)));
            dt.Columns.Add(new DataColumn("kw_id", typeof(int)));
            dt.Columns.Add(new DataColumn("spdm", typeof(string)));
            dt.Columns.Add(new DataColumn("spmc", typeof(string)));
            // The table comes back with no rows, and its id counter starts at -1 for the first row
            // added.
            return dt;
        }
        /// <summary>
        /// 取得终端销售明细分析数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetZDXSMXSJFXDataSource(string sXzWhere, string sWhere, string sQBSP)
        {
            // Three UNION ALL branches list sales lines. The first takes ipos_qtlsd receipts
            // filtered by sXzWhere, skipping any receipt whose gd or zf is non-zero (ifnull treats
            // NULL as 0). The other two take ipos_lsxhd and ipos_lsthd lines filtered by sWhere
            // with zdfx=0 and sp_id>0. Return lines negate 数量, xsje and 参考金额, so a return of 2 at
            // 150 adds -2 and -300. Only the receipt branch carries xslx; the others output 0, so
            // 销售类型 stays empty unless ipos_qtxslx has a row with Id 0.
            string strSql = "select kh.khdm '终端代码',kh.khmc '终端名称',sp.spdm '商品代码',sp.spmc '商品名称',gg1.ggdm '颜色代码',gg1.ggmc '颜色名称',gg2.ggdm '尺码代码',gg2.ggmc '尺码名称',qy.qydm '区域代码',qy.qymc '区域名称',qy.bz '区域备注',khxz.lbmc '终端性质',DATE(FROM_UNIXTIME(tmp.rq)) '业务日期',FROM_UNIXTIME(tmp.zdrq) '制单日期',tmp.xsje '实际金额',qtxslx.sxmc '销售类型',extract(year from FROM_UNIXTIME(rq)) 销售年份,extract(quarter from FROM_UNIXTIME(rq)) 销售季份,extract(month from FROM_UNIXTIME(rq)) 销售月份,extract(week from FROM_UNIXTIME(rq)) 销售周份,extract(day from FROM_UNIXTIME(rq)) 销售日份,tmp.*,pp.ppmc as '品牌',dl.dlmc  as '大类',nd.ndmc as '年度',jj.jjmc as '季节' ,bd.bdmc as '波段',xl.xlmc as '系列',sx.sxmc as '色系'" + Bus_Rule_ReportQuerySource.GetColmunFx() + Bus_Rule_ReportQuerySource.GetColmunKHFx() + "   from ( select  concat(concat(concat(mx.sp_id,'_'),mx.gg1_id),concat('_',mx.gg2_id)) as sku,mx.sp_id,mx.spmc,mx.spdm,mx.gg1_id,mx.gg2_id ,mx.kw_id, mx.ckj as 参考价, 1* mx.dj as 单价, mx.zk 折扣, m.zd_id, m.djbh 单据编号, m.yyrq as rq, m.zdrq,m.vpdm VIP卡号, mx.dgy_list_mc 导购员名称, m.bz 备注, mx.sl 数量, 1* mx.je xsje, mx.ckj * mx.sl as 参考金额,m.xslx from ipos_qtlsdmx  mx inner join ipos_qtlsd m on m.Id = mx.pid where 1=1  " + sXzWhere + " and ((ifnull(m.gd,0) = 0) AND (ifnull(m.zf,0) = 0)) union all  select  concat(concat(concat(mx.sp_id,'_'),mx.gg1_id),concat('_',mx.gg2_id)) as sku,mx.sp_id,mx.spmc,mx.spdm,mx.gg1_id,mx.gg2_id ,mx.kw_id, mx.ckj as 参考价, 1* mx.dj as 单价, mx.zk 折扣, m.zd_id, m.djbh 单据编号, m.rq, m.zdrq,mx.vpdm VIP卡号, mx.dgy_list_mc 导购员名称, m.bz 备注,  mx.sl 数量, 1* mx.je xsje, mx.ckj * mx.sl as 参考金额,0 xslx from ipos_lsxhdmx  mx inner join ipos_lsxhd m on m.Id = mx.pid where  1=1  " + sWhere + "  and m.zdfx=0 AND mx.sp_id>0  union all select  concat(concat(concat(mx.sp_id,'_'),mx.gg1_id),concat('_',mx.gg2_id)) as sku,mx.sp_id,mx.spmc,mx.spdm,mx.gg1_id,mx.gg2_id ,mx.kw_id, mx.ckj as 参考价, 1* mx.dj as 单价, mx.zk 折扣, m.zd_id, m.djbh 单据编号, m.rq, m.zdrq,mx.vpdm VIP卡号,mx.dgy_list_mc 导购员名称, m.bz 备注,  -mx.sl 数量,1* -mx.je xsje, mx.ckj * -mx.sl as 参考金额,0 xslx from ipos_lsthdmx  mx inner join ipos_lsthd m on m.Id = mx.pid where  1=1  " + sWhere + "  and m.zdfx=0 AND mx.sp_id>0 )tmp inner join  com_base_kehu kh on kh.Id =tmp.zd_id inner join  com_base_quyu qy on qy.Id =kh.qy_id inner join com_base_khxz2ywxz khxz on khxz.Id=kh.xzdm inner join com_base_shangpin sp on sp.Id=tmp.sp_id " + sQBSP + " inner join com_base_guige1 gg1 on gg1.Id=tmp.gg1_id inner join com_base_guige2 gg2 on gg2.Id=tmp.gg2_id left join ipos_qtxslx qtxslx on qtxslx.Id=tmp.xslx left join com_base_pinpai pp on pp.Id=sp.pp_id left join com_base_dalei dl on dl.Id=sp.dl_id left join com_base_niandu nd on nd.Id =sp.nd_id left join com_base_jijie jj on jj.Id =sp.jj_id left join com_base_boduan bd on bd.Id =sp.bd_id left join com_base_xilie xl on xl.Id =sp.xl_id left join com_base_sexi sx on sx.Id=sp.sx_id " + Bus_Rule_ReportQuerySource.GetLeftSPFx() + " " + Bus_Rule_ReportQuerySource.GetLeftKHFx();

            // The outer query has no WHERE or GROUP BY, so it yields one row per source line. sku
            // joins the ids with underscores: sp_id 12, gg1_id 3 and gg2_id 5 give 12_3_5. Stored
            // times are Unix seconds turned into dates with FROM_UNIXTIME. The first branch feeds
            // yyrq into rq while the other two feed rq. sXzWhere and sWhere follow where 1=1 and
            // start with AND, and sQBSP sits between the product join and the guige1 join.
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                // GetColmunKHFx supplies the khsx columns and GetLeftKHFx the khsx joins on kh.
                // Both read the same customer attribute list, so their aliases match as long as
                // that list is unchanged between the two calls.
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }
        /// <summary>
        /// 取得库存周转进销存分析数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetKCZSJFXDataSource(string sSelGG, string sGroupGG, string sXzWhere, string sQBSP, string sWherekc0)
        {
            // Reads current stock straight from ipos_spkcb and sums sl per terminal, product and
            // descriptive columns. The sum appears twice, as sl and as 实际库存, and the zero price
            // and amount columns are constants. sjkh is a second com_base_kehu row reached through
            // kh.pid, and the inner join drops stock at terminals whose pid has no match. sXzWhere
            // follows the inner where 1=1. sWherekc0 follows the outer where 1=1 and can refer
            // only to columns of the derived table T, such as its sl.
            string strSql = "select * from ( select  sum(sl) as sl,kh.jgsd2,zd_id,sum(sl) as '实际库存',sp_id,sp.spdm '商品代码',sp.spmc '商品名称'" + sSelGG + ",sjkh.khdm '组织代码',sjkh.khmc '组织名称',kh.khdm '终端代码',kh.khmc '终端名称',khxz.xzmc '终端性质',0 标准售价,0.00 标准金额,0 吊牌价,0.00 '吊牌金额',0 '参考价', 0.00 '参考金额',qy.qydm '区域代码',qy.qymc '区域名称',qy.bz '区域备注',pp.ppmc as '品牌',dl.dlmc  as '大类',nd.ndmc as '年度',jj.jjmc as '季节' ,bd.bdmc as '波段',xl.xlmc as '系列',sx.sxmc as '色系'" + Bus_Rule_ReportQuerySource.GetColmunFx() + " " + Bus_Rule_ReportQuerySource.GetColmunKHFx() + " from ipos_spkcb tmp inner join  com_base_kehu kh on kh.Id =tmp.zd_id inner join  com_base_kehu sjkh on sjkh.id=kh.pid inner join com_base_khxz2ywxz khxz on khxz.Id=kh.xzdm inner join  com_base_quyu qy on qy.Id =kh.qy_id inner join com_base_shangpin sp on sp.Id=tmp.sp_id " + sQBSP + " left join com_base_pinpai pp on pp.Id=sp.pp_id left join com_base_dalei dl on dl.Id=sp.dl_id left join com_base_niandu nd on nd.Id =sp.nd_id left join com_base_jijie jj on jj.Id =sp.jj_id left join com_base_boduan bd on bd.Id =sp.bd_id left join com_base_xilie xl on xl.Id =sp.xl_id left join com_base_sexi sx on sx.Id=sp.sx_id " + Bus_Rule_ReportQuerySource.GetLeftSPFx() + " " + Bus_Rule_ReportQuerySource.GetLeftKHFx() + " where 1=1  " + sXzWhere + " group by kh.jgsd2,zd_id,sp_id,sp.spdm,sp.spmc" + sGroupGG + ",sjkh.khdm,sjkh.khmc,kh.khdm,kh.khmc,qy.qydm,qy.qymc,pp.ppmc,dl.dlmc,nd.ndmc,jj.jjmc,bd.bdmc,xl.xlmc,sx.sxmc" + Bus_Rule_ReportQuerySource.GetGroupFx()+ Bus_Rule_ReportQuerySource.GetGroupKHFx()+ ")T where 1=1 " + sWherekc0;

            // sSelGG goes into the select list and sGroupGG into the group by, each with a leading
            // comma. GetGroupFx and GetGroupKHFx add to the group by the same attribute columns
            // that GetColmunFx and GetColmunKHFx add to the select. This works because each pair
            // reads the same configuration list.
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }
        /// <summary>
        /// Extends the stock query with two more quantities by unioning three sources under alias
        /// m. ipos_spkcb stock (filtered by sSPWhere) gives sl. Lines of ipos_zdjhd documents with
        /// qr=0 give ztsl. ipos_qtlsd receipt lines with hz, gd and zf all 0 give xxwrj. A product
        /// with 8 in stock, 5 on an unconfirmed document and 2 on an open receipt gives 实际库存 8, 在途数
        /// 5 and 销售未结数 2. sXzWhere is appended to both document branches, so it may use only
        /// columns both m tables share.
        /// </summary>
        public static DataTable GetKCZSJFX1DataSource(string sSelGG, string sGroupGG, string sXzWhere, string sSPWhere, string sQBSP, string sWherekc0)
        {
            // Unlike GetKCZSJFXDataSource, this query has no WHERE after the joins. Row filtering
            // happens inside the three branches, and sWherekc0 filters the grouped result T. The
            // derived table exposes gg1 and gg2 id, code and name columns for sSelGG and sGroupGG
            // to name.
            string strSql = " select * from ( select sum(sl) as sl,kh.jgsd2,zd_id,sum(sl) as '实际库存',sum(ztsl) '在途数',sum(xxwrj) '销售未结数',sp_id,sp.spdm '商品代码',sp.spmc '商品名称'" + sSelGG + ",sjkh.khdm '组织代码',sjkh.khmc '组织名称',kh.khdm '终端代码',kh.khmc '终端名称',khxz.xzmc '终端性质',0 标准售价,0.00 标准金额,0 吊牌价,0.00 '吊牌金额',0 '参考价', 0.00 '参考金额',qy.qydm '区域代码',qy.qymc '区域名称',qy.bz '区域备注',pp.ppmc as '品牌',dl.dlmc  as '大类',nd.ndmc as '年度',jj.jjmc as '季节' ,bd.bdmc as '波段',xl.xlmc as '系列',sx.sxmc as '色系'" + Bus_Rule_ReportQuerySource.GetColmunFx() + Bus_Rule_ReportQuerySource.GetColmunKHFx() + " from (select zd_id,sl,0 ztsl,0 xxwrj,sp_id,spdm,spmc,gg1_id,gg1dm,gg1mc,gg1nt,gg2_id,gg2dm,gg2mc from ipos_spkcb m where 1=1  " + sSPWhere +
                                "  union all  SELECT m.zd_id,0 as sl,mx.sl as ztsl,0 xxwrj,mx.sp_id,mx.spdm,mx.spmc,mx.gg1_id,mx.gg1dm ,mx.gg1mc,mx.gg1nt,mx.gg2_id,mx.gg2dm,mx.gg2mc from ipos_zdjhd m  inner join ipos_zdjhdmx mx on mx.dj_id=m.Id where m.qr=0  " + sXzWhere +
                                  " union all  SELECT m.zd_id,0 as sl,0 as ztsl,mx.sl xxwrj,mx.sp_id,mx.spdm,mx.spmc,mx.gg1_id,mx.gg1dm,mx.gg1mc,mx.gg1nt, mx.gg2_id,mx.gg2dm,mx.gg2mc from ipos_qtlsd m INNER JOIN ipos_qtlsdmx mx on m.Id = mx.pid  where  m.hz=0 AND m.gd=0 AND m.zf=0 " + sXzWhere +
                                ") as tmp inner join  com_base_kehu kh on kh.Id =tmp.zd_id inner join  com_base_kehu sjkh on sjkh.id=kh.pid inner join com_base_khxz2ywxz khxz on khxz.Id=kh.xzdm inner join  com_base_quyu qy on qy.Id =kh.qy_id inner join com_base_shangpin sp on sp.Id=tmp.sp_id " + sQBSP + " left join com_base_pinpai pp on pp.Id=sp.pp_id left join com_base_dalei dl on dl.Id=sp.dl_id left join com_base_niandu nd on nd.Id =sp.nd_id left join com_base_jijie jj on jj.Id =sp.jj_id left join com_base_boduan bd on bd.Id =sp.bd_id left join com_base_xilie xl on xl.Id =sp.xl_id left join com_base_sexi sx on sx.Id=sp.sx_id " + Bus_Rule_ReportQuerySource.GetLeftSPFx() + " " + Bus_Rule_ReportQuerySource.GetLeftKHFx() + " group by kh.jgsd2,zd_id,sp_id,sp.spdm,sp.spmc" + sGroupGG + ",sjkh.khdm,sjkh.khmc,kh.khdm,kh.khmc,qy.qydm,qy.qymc,pp.ppmc,dl.dlmc,nd.ndmc,jj.jjmc,bd.bdmc,xl.xlmc,sx.sxmc" + Bus_Rule_ReportQuerySource.GetGroupFx() + Bus_Rule_ReportQuerySource.GetGroupKHFx() + ")T where 1=1 " + sWherekc0;

            // The select * from (...) T wrapper lets sWherekc0 test aggregated aliases such as sl,
            // which a WHERE inside the grouped query could not reach.
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }
        /// <summary>
        /// 获取提货分析数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetYDSJFXDataSource(string sWhere, string sQBSP)
        {
            // Pairs two detail sets of the same ipos_zdthd documents with djlx = 1. ipos_zdthdmx
            // lines give the sent quantity sl with je and bzj*sl, and ipos_zdthdmx2 lines give the
            // received quantity shsl with zero amounts. Grouping by djbh, product and the three
            // guige ids merges the two, so 差异数量 is received minus sent: 10 sent and 8 received
            // give -2. 验收日期 is an empty string when ysrq is 0. sWhere follows where m.djlx= 1 and
            // 1=1 in both branches and starts with AND.
            string strSql = "SELECT kh.khdm '组织代码',kh.khmc '组织名称',djbh '单据编号', DATE(FROM_UNIXTIME(tmp.rq)) '业务日期',DATE(FROM_UNIXTIME(tmp.qrrq)) '发出日期', CASE tmp.ysrq WHEN 0  THEN '' ELSE DATE(FROM_UNIXTIME(tmp.ysrq )) end as '验收日期',zd_id,yhzd_id,org_id,tmp.bz,zdr '制单人', tmp.sp_id,tmp.spdm '商品代码',tmp.spmc '商品名称', gg1_id, gg1dm as '颜色代码', gg1mc as '颜色名称', gg2_id,gg2dm as '尺码代码',gg2mc as '尺码名称', gg3_id, gg3dm as gg3_dm, gg3mc as gg3_mc, sum(sl) as '移出数量', sum(shsl) as '入库数量', sum(shsl)- sum(sl) as '差异数量',sum(je) as '实际金额',sum(bzje) as '标准金额',avg(zk) as '折扣' ,avg(ckj) as '参考价',kh1.khdm '移出终端代码',kh1.khmc '移出店',kh2.khdm '移入终端代码' ,kh2.khmc '移入店',sp.zjf '助记符',sp.bzsj dpj,pp.ppmc as '品牌',dl.dlmc  as '大类',nd.ndmc as '年度',jj.jjmc as '季节' ,bd.bdmc as '波段',xl.xlmc as '系列',sx.sxmc as '色系'" + Bus_Rule_ReportQuerySource.GetColmunFx() + " from (select m.djbh, m.rq,m.qrrq,m.ysrq,m.zd_id,m.yhzd_id,m.org_id,m.bz,m.zdr, mx.sp_id,mx.spdm ,mx.spmc,mx.gg1_id, mx.gg1dm, mx.gg1mc, mx.gg2_id,mx.gg2dm, mx.gg2mc, mx.gg3_id, mx.gg3dm, mx.gg3mc, mx.sl, 0 as shsl, 0 as cysl,mx.je,mx.bzj*mx.sl as bzje,mx.zk,mx.ckj from ipos_zdthd m inner join ipos_zdthdmx mx ON m.Id = mx.dj_id where m.djlx= 1 and  1=1 " + sWhere +
                               "   union all SELECT m.djbh, m.rq,m.qrrq,m.ysrq,m.zd_id,m.yhzd_id,m.org_id,m.bz,m.zdr, mx.sp_id,mx.spdm ,mx.spmc,mx.gg1_id, mx.gg1dm, mx.gg1mc, mx.gg2_id,mx.gg2dm, mx.gg2mc, mx.gg3_id, mx.gg3dm, mx.gg3mc, 0 as sl, mx.sl as shsl, 0 as cysl,0 as je,0 as bzje,mx.zk,mx.ckj from ipos_zdthd m inner join ipos_zdthdmx2 mx ON m.Id = mx.dj_id where m.djlx= 1 and  1=1  " + sWhere +
                               " ) as tmp inner join com_base_kehu kh on kh.Id=tmp.org_id inner join com_base_kehu kh1 on kh1.Id=tmp.zd_id inner join com_base_kehu kh2 on kh2.Id=tmp.yhzd_id inner join com_base_shangpin sp on sp.Id=tmp.sp_id " + sQBSP + " left join com_base_pinpai pp on pp.Id=sp.pp_id left join com_base_dalei dl on dl.Id=sp.dl_id left join com_base_niandu nd on nd.Id =sp.nd_id left join com_base_jijie jj on jj.Id =sp.jj_id left join com_base_boduan bd on bd.Id =sp.bd_id left join com_base_xilie xl on xl.Id =sp.xl_id left join com_base_sexi sx on sx.Id=sp.sx_id " + Bus_Rule_ReportQuerySource.GetLeftSPFx() + " group by djbh, sp_id, gg1_id, gg2_id,gg3_id,pp.ppmc,dl.dlmc,nd.ndmc,jj.jjmc,bd.bdmc,xl.xlmc,sx.sxmc" + Bus_Rule_ReportQuerySource.GetGroupFx() + " ";

            // kh, kh1 and kh2 are three separate com_base_kehu joins on org_id, zd_id and yhzd_id.
            // avg(zk) and avg(ckj) average over rows of both detail tables together. Only product
            // attributes are added, through GetColmunFx, GetLeftSPFx and GetGroupFx.
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                // sQBSP sits between the product join and the brand join. All three customer joins
                // are inner, so a document whose org_id, zd_id or yhzd_id matches no customer row
                // is left out.
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }
        /// <summary>
        /// 取得VIP销售分析数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetVPSJFXDataSource(string sWhere, string sQBSP)
        {
            // The ten tables ipos_gkxfmx0 to ipos_gkxfmx9 are read with identical select lists and
            // stacked with UNION ALL. sWhere comes straight after each table name with no WHERE
            // keyword, so a non-empty value must start with WHERE and use only columns all ten
            // share. The outer grouping by djbh, vpdm, gkdm, spdm, xf_sj and attribute names sums
            // sl, je and bzje (ckj*sl). For example, two items at ckj 200 sold for 320 give 标准金额
            // 400 and 折让金额 80.
            string strSql = " select p.*,lsd.bz as 小票备注,case p.status  WHEN 0 THEN '未启用' WHEN 1 THEN '正常'  WHEN 2 THEN '停用' WHEN 4 THEN '挂失'  WHEN 5 THEN '休眠' END  as VIP卡状态  from( select tmp.rq '日期', tmp.xfyear '消费年份',tmp.xfmonth '消费月份', tmp.xfweek '消费周',(vp.xfje- vp.scje) as 再次消费金额,qy.qydm '区域代码',qy.qymc '区域名称',tmp.djbh,tmp.djbh '单据编号',sum(tmp.sl) as '消费数量',sum(tmp.je) as '消费金额',sum(tmp.bzje) as '标准金额',(sum(tmp.bzje)-sum(tmp.je)) as '折让金额',tmp.xf_sj,tmp.spmc '商品名称', tmp.spdm '商品代码',tmp.gg1_mc '颜色名称', tmp.gg1_dm '颜色代码', tmp.gg2_mc '尺码名称', tmp.gg2_dm '尺码代码',tmp.gg1nt '颜色描述',tmp.vpdm 'VIP卡号', tmp.gkdm '顾客代码',  tmp.djzk '折扣率', tmp.zd_id, tmp.zddm, tmp.zdmc, tmp.sp_id,vp.qyrq as '发卡日期',vp.xfcs '累计消费次数',vp.xfsl '累计消费数量',vp.xfje '累计消费金额',vp.xfjf as '累计积分',(year(NOW())-FROM_UNIXTIME(cm.sr1,'%Y')) 年龄,concat_ws('-',kh.khdm,kh.khmc) 登记终端,concat_ws('-',kh1.khdm,kh1.khmc) 消费终端,concat_ws('-',kh.khdm,kh.khmc) 所属终端,vp.dqjf as '积分余额',vp.scje,vp.status,cm.sj '手机号码',cm.email 'email',case when cm.xb=1 THEN '女' else '男' end as '性别', FROM_UNIXTIME(cm.jdrq,'%Y-%m-%d') '建档日期',cm.yb '邮编',cm.dz '地址',city.region_name '城市',province.region_name '省份',FROM_UNIXTIME(cm.sr1,'%Y-%m-%d') '生日',hyxl.xlmc 会员系列,vplb.lbmc VIP类别,dy.dydm 经手店员代码,dy.dymc 经手店员名称,case when vp.xfcs >0 THEN vp.xfcs-1 else 0 end as '回购消费次数',tmp.dgy_list_mc 导购员,pp.ppdm as '品牌代码',pp.ppmc as '品牌',dl.dlmc  as '大类',nd.ndmc as '年度',jj.jjmc as '季节' ,bd.bdmc as '波段',xl.xlmc as '系列',sx.sxmc as '色系' " + Bus_Rule_ReportQuerySource.GetColmunKHFx() + ",gkh.khmc as '组织名称' ,gkh.khdm as '组织代码' ,cm.gkmc '顾客名称' from ( SELECT FROM_UNIXTIME(xfsj,'%Y-%m-%d') as rq, FROM_UNIXTIME(xfsj,'%Y') as xfyear,FROM_UNIXTIME(xfsj,'%Y-%m') as xfmonth, (select weekofyear(FROM_UNIXTIME(xfsj,'%Y-%m-%d'))) as xfweek,lxdj as djbh, dgy_mc as dgy_list_mc,sl as sl,je as je,ckj*sl as bzje, FROM_UNIXTIME(xfsj) as xf_sj,spmc, spdm,gg1mc as gg1_mc, gg1dm as gg1_dm, gg2mc as gg2_mc, gg2dm as gg2_dm,gg1nt,vpdm, gkdm, gkmc, zk as djzk, zd_id, zddm, zdmc, sp_id, xfsj as yyrq FROM ipos_gkxfmx0  " + sWhere +
                               " UNION ALL SELECT FROM_UNIXTIME(xfsj,'%Y-%m-%d') as rq, FROM_UNIXTIME(xfsj,'%Y') as xfyear,FROM_UNIXTIME(xfsj,'%Y-%m') as xfmonth, (select weekofyear(FROM_UNIXTIME(xfsj,'%Y-%m-%d'))) as xfweek,lxdj as djbh, dgy_mc as dgy_list_mc,sl as sl,je as je,ckj*sl as bzje, FROM_UNIXTIME(xfsj) as xf_sj,spmc, spdm,gg1mc as gg1_mc, gg1dm as gg1_dm, gg2mc as gg2_mc, gg2dm as gg2_dm,gg1nt,vpdm, gkdm, gkmc, zk as djzk, zd_id, zddm, zdmc, sp_id, xfsj as yyrq FROM ipos_gkxfmx1 " + sWhere +
                               " UNION ALL SELECT FROM_UNIXTIME(xfsj,'%Y-%m-%d') as rq, FROM_UNIXTIME(xfsj,'%Y') as xfyear,FROM_UNIXTIME(xfsj,'%Y-%m') as xfmonth, (select weekofyear(FROM_UNIXTIME(xfsj,'%Y-%m-%d'))) as xfweek,lxdj as djbh, dgy_mc as dgy_list_mc,sl as sl,je as je,ckj*sl as bzje, FROM_UNIXTIME(xfsj) as xf_sj,spmc, spdm,gg1mc as gg1_mc, gg1dm as gg1_dm, gg2mc as gg2_mc, gg2dm as gg2_dm,gg1nt,vpdm, gkdm, gkmc, zk as djzk, zd_id, zddm, zdmc, sp_id, xfsj as yyrq FROM ipos_gkxfmx2  " + sWhere +
                               " UNION ALL SELECT FROM_UNIXTIME(xfsj,'%Y-%m-%d') as rq, FROM_UNIXTIME(xfsj,'%Y') as xfyear,FROM_UNIXTIME(xfsj,'%Y-%m') as xfmonth, (select weekofyear(FROM_UNIXTIME(xfsj,'%Y-%m-%d'))) as xfweek,lxdj as djbh, dgy_mc as dgy_list_mc,sl as sl,je as je,ckj*sl as bzje, FROM_UNIXTIME(xfsj) as xf_sj,spmc, spdm,gg1mc as gg1_mc, gg1dm as gg1_dm, gg2mc as gg2_mc, gg2dm as gg2_dm,gg1nt,vpdm, gkdm, gkmc, zk as djzk, zd_id, zddm, zdmc, sp_id, xfsj as yyrq FROM ipos_gkxfmx3  " + sWhere +
                               " UNION ALL SELECT FROM_UNIXTIME(xfsj,'%Y-%m-%d') as rq, FROM_UNIXTIME(xfsj,'%Y') as xfyear,FROM_UNIXTIME(xfsj,'%Y-%m') as xfmonth, (select weekofyear(FROM_UNIXTIME(xfsj,'%Y-%m-%d'))) as xfweek,lxdj as djbh, dgy_mc as dgy_list_mc,sl as sl,je as je,ckj*sl as bzje, FROM_UNIXTIME(xfsj) as xf_sj,spmc, spdm,gg1mc as gg1_mc, gg1dm as gg1_dm, gg2mc as gg2_mc, gg2dm as gg2_dm,gg1nt,vpdm, gkdm, gkmc, zk as djzk, zd_id, zddm, zdmc, sp_id, xfsj as yyrq FROM ipos_gkxfmx4 " + sWhere +
                               " UNION ALL SELECT FROM_UNIXTIME(xfsj,'%Y-%m-%d') as rq, FROM_UNIXTIME(xfsj,'%Y') as xfyear,FROM_UNIXTIME(xfsj,'%Y-%m') as xfmonth, (select weekofyear(FROM_UNIXTIME(xfsj,'%Y-%m-%d'))) as xfweek,lxdj as djbh, dgy_mc as dgy_list_mc,sl as sl,je as je,ckj*sl as bzje, FROM_UNIXTIME(xfsj) as xf_sj,spmc, spdm,gg1mc as gg1_mc, gg1dm as gg1_dm, gg2mc as gg2_mc, gg2dm as gg2_dm,gg1nt,vpdm, gkdm, gkmc, zk as djzk, zd_id, zddm, zdmc, sp_id, xfsj as yyrq FROM ipos_gkxfmx5  " + sWhere +
                               " UNION ALL SELECT FROM_UNIXTIME(xfsj,'%Y-%m-%d') as rq, FROM_UNIXTIME(xfsj,'%Y') as xfyear,FROM_UNIXTIME(xfsj,'%Y-%m') as xfmonth, (select weekofyear(FROM_UNIXTIME(xfsj,'%Y-%m-%d'))) as xfweek,lxdj as djbh, dgy_mc as dgy_list_mc,sl as sl,je as je,ckj*sl as bzje, FROM_UNIXTIME(xfsj) as xf_sj,spmc, spdm,gg1mc as gg1_mc, gg1dm as gg1_dm, gg2mc as gg2_mc, gg2dm as gg2_dm,gg1nt,vpdm, gkdm, gkmc, zk as djzk, zd_id, zddm, zdmc, sp_id, xfsj as yyrq FROM ipos_gkxfmx6 " + sWhere +
                               "  UNION ALL SELECT FROM_UNIXTIME(xfsj,'%Y-%m-%d') as rq, FROM_UNIXTIME(xfsj,'%Y') as xfyear,FROM_UNIXTIME(xfsj,'%Y-%m') as xfmonth, (select weekofyear(FROM_UNIXTIME(xfsj,'%Y-%m-%d'))) as xfweek,lxdj as djbh, dgy_mc as dgy_list_mc,sl as sl,je as je,ckj*sl as bzje, FROM_UNIXTIME(xfsj) as xf_sj,spmc, spdm,gg1mc as gg1_mc, gg1dm as gg1_dm, gg2mc as gg2_mc, gg2dm as gg2_dm,gg1nt,vpdm, gkdm, gkmc, zk as djzk, zd_id, zddm, zdmc, sp_id, xfsj as yyrq FROM ipos_gkxfmx7  " + sWhere +
                               " UNION ALL SELECT FROM_UNIXTIME(xfsj,'%Y-%m-%d') as rq, FROM_UNIXTIME(xfsj,'%Y') as xfyear,FROM_UNIXTIME(xfsj,'%Y-%m') as xfmonth, (select weekofyear(FROM_UNIXTIME(xfsj,'%Y-%m-%d'))) as xfweek,lxdj as djbh, dgy_mc as dgy_list_mc,sl as sl,je as je,ckj*sl as bzje, FROM_UNIXTIME(xfsj) as xf_sj,spmc, spdm,gg1mc as gg1_mc, gg1dm as gg1_dm, gg2mc as gg2_mc, gg2dm as gg2_dm,gg1nt,vpdm, gkdm, gkmc, zk as djzk, zd_id, zddm, zdmc, sp_id, xfsj as yyrq FROM ipos_gkxfmx8   " + sWhere +
                               " UNION ALL SELECT FROM_UNIXTIME(xfsj,'%Y-%m-%d') as rq, FROM_UNIXTIME(xfsj,'%Y') as xfyear,FROM_UNIXTIME(xfsj,'%Y-%m') as xfmonth, (select weekofyear(FROM_UNIXTIME(xfsj,'%Y-%m-%d'))) as xfweek,lxdj as djbh, dgy_mc as dgy_list_mc,sl as sl,je as je,ckj*sl as bzje, FROM_UNIXTIME(xfsj) as xf_sj,spmc, spdm,gg1mc as gg1_mc, gg1dm as gg1_dm, gg2mc as gg2_mc, gg2dm as gg2_dm,gg1nt,vpdm, gkdm, gkmc, zk as djzk, zd_id, zddm, zdmc, sp_id, xfsj as yyrq FROM ipos_gkxfmx9 " + sWhere +
                               "  ) tmp left join ipos_vip vp on vp.vpdm = tmp.vpdm left join ipos_customer cm on cm.gkdm = tmp.gkdm left join com_base_kehu kh on cm.zd_id =kh.Id left join com_base_kehu kh1 on tmp.zd_id =kh1.Id left join com_base_kehu gkh on cm.org_id = gkh.Id left join  com_base_quyu qy on qy.Id =kh.qy_id inner join com_base_shangpin sp on sp.Id=tmp.sp_id left join com_base_pinpai pp on pp.Id=sp.pp_id left join com_base_dalei dl on dl.Id=sp.dl_id left join com_base_niandu nd on nd.Id =sp.nd_id left join com_base_jijie jj on jj.Id =sp.jj_id left join com_base_boduan bd on bd.Id =sp.bd_id left join com_base_xilie xl on xl.Id =sp.xl_id left join com_base_sexi sx on sx.Id=sp.sx_id left join ipos_hyxl hyxl on hyxl.Id = vp.xl_id left join ipos_viplb vplb on vplb.Id = vp.lb_id left join region city on city.region_id=cm.city_id left join region province on province.region_id=cm.province_id left join ipos_dianyuan dy on dy.Id = cm.dy_id " + Bus_Rule_ReportQuerySource.GetLeftKHFx() + " Where 1 = 1   GROUP BY tmp.djbh, tmp.vpdm,tmp.gkdm,tmp.spdm,tmp.xf_sj,pp.ppmc,dl.dlmc,nd.ndmc,jj.jjmc,bd.bdmc,xl.xlmc,sx.sxmc" + Bus_Rule_ReportQuerySource.GetGroupKHFx() + ") p  left join ipos_qtlsd lsd on lsd.djbh=p.djbh";

            // 回购消费次数 is xfcs minus one when xfcs > 0, so 3 visits give 2 and 0 gives 0. 年龄
            // subtracts the year of cm.sr1 from the current year. xb = 1 maps to 女 and every other
            // value, NULL included, to 男. Status 0, 1, 2, 4 and 5 get labels, and any other value
            // gives NULL. The result p is left joined to ipos_qtlsd on djbh for 小票备注, so p rows
            // repeat when several receipts share a djbh. Customer attribute joins hang off kh, the
            // customer's own terminal, not kh1.
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }
        /// <summary>
        /// 取得顾客消费分析数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetGKSJFXDataSource(string sWhere, string sQBSP)
        {
            // Uses the same ten-table union, sWhere placement and grouping as GetVPSJFXDataSource,
            // but without ipos_vip, ipos_hyxl or ipos_viplb. Cumulative figures (xfcs, xfsl, xfje,
            // xfjf, dqjf, scje) come from ipos_customer cm. 发卡日期, 会员系列, VIP类别 and VIP卡状态 are empty
            // strings. A line whose gkdm matches no customer keeps its totals but gets NULL for
            // those figures, including 再次消费金额 = xfje - scje, and 回购消费次数 falls back to 0.
            string strSql = " select p.*,lsd.bz as 小票备注,'' VIP卡状态  from( select tmp.rq '日期', tmp.xfyear '消费年份',tmp.xfmonth '消费月份', tmp.xfweek '消费周',(cm.xfje- cm.scje) as 再次消费金额,qy.qydm '区域代码',qy.qymc '区域名称',tmp.djbh,tmp.djbh '单据编号',sum(tmp.sl) as '消费数量',sum(tmp.je) as '消费金额',sum(tmp.bzje) as '标准金额',(sum(tmp.bzje)-sum(tmp.je)) as '折让金额',tmp.xf_sj,tmp.spmc '商品名称', tmp.spdm '商品代码',tmp.gg1_mc '颜色名称', tmp.gg1_dm '颜色代码', tmp.gg2_mc '尺码名称', tmp.gg2_dm '尺码代码',tmp.gg1nt '颜色描述',tmp.vpdm 'VIP卡号', tmp.gkdm '顾客代码',  tmp.djzk '折扣率', tmp.zd_id, tmp.zddm, tmp.zdmc, tmp.sp_id,'' as '发卡日期',cm.xfcs '累计消费次数',cm.xfsl '累计消费数量',cm.xfje '累计消费金额',cm.xfjf as '累计积分',(year(NOW())-FROM_UNIXTIME(cm.sr1,'%Y')) 年龄,concat_ws('-',kh.khdm,kh.khmc) 登记终端,concat_ws('-',kh1.khdm,kh1.khmc) 消费终端,concat_ws('-',kh.khdm,kh.khmc) 所属终端,cm.dqjf as '积分余额',cm.scje,cm.sj '手机号码',cm.email 'email',case when cm.xb=1 THEN '女' else '男' end as '性别', FROM_UNIXTIME(cm.jdrq,'%Y-%m-%d') '建档日期',cm.yb '邮编',cm.dz '地址',city.region_name '城市',province.region_name '省份',FROM_UNIXTIME(cm.sr1,'%Y-%m-%d') '生日','' 会员系列,'' VIP类别,dy.dydm 经手店员代码,dy.dymc 经手店员名称,case when cm.xfcs >0 THEN cm.xfcs-1 else 0 end as '回购消费次数',tmp.dgy_list_mc 导购员,pp.ppdm as '品牌代码',pp.ppmc as '品牌',dl.dlmc  as '大类',nd.ndmc as '年度',jj.jjmc as '季节' ,bd.bdmc as '波段',xl.xlmc as '系列',sx.sxmc as '色系' " + Bus_Rule_ReportQuerySource.GetColmunKHFx() + ",gkh.khmc as '组织名称' ,gkh.khdm as '组织代码' ,cm.gkmc '顾客名称' from ( SELECT FROM_UNIXTIME(xfsj,'%Y-%m-%d') as rq, FROM_UNIXTIME(xfsj,'%Y') as xfyear,FROM_UNIXTIME(xfsj,'%Y-%m') as xfmonth, (select weekofyear(FROM_UNIXTIME(xfsj,'%Y-%m-%d'))) as xfweek,lxdj as djbh, dgy_mc as dgy_list_mc,sl as sl,je as je,ckj*sl as bzje, FROM_UNIXTIME(xfsj) as xf_sj,spmc, spdm,gg1mc as gg1_mc, gg1dm as gg1_dm, gg2mc as gg2_mc, gg2dm as gg2_dm,gg1nt,vpdm, gkdm, gkmc, zk as djzk, zd_id, zddm, zdmc, sp_id, xfsj as yyrq FROM ipos_gkxfmx0  " + sWhere +
                               " UNION ALL SELECT FROM_UNIXTIME(xfsj,'%Y-%m-%d') as rq, FROM_UNIXTIME(xfsj,'%Y') as xfyear,FROM_UNIXTIME(xfsj,'%Y-%m') as xfmonth, (select weekofyear(FROM_UNIXTIME(xfsj,'%Y-%m-%d'))) as xfweek,lxdj as djbh, dgy_mc as dgy_list_mc,sl as sl,je as je,ckj*sl as bzje, FROM_UNIXTIME(xfsj) as xf_sj,spmc, spdm,gg1mc as gg1_mc, gg1dm as gg1_dm, gg2mc as gg2_mc, gg2dm as gg2_dm,gg1nt,vpdm, gkdm, gkmc, zk as djzk, zd_id, zddm, zdmc, sp_id, xfsj as yyrq FROM ipos_gkxfmx1 " + sWhere +
                               " UNION ALL SELECT FROM_UNIXTIME(xfsj,'%Y-%m-%d') as rq, FROM_UNIXTIME(xfsj,'%Y') as xfyear,FROM_UNIXTIME(xfsj,'%Y-%m') as xfmonth, (select weekofyear(FROM_UNIXTIME(xfsj,'%Y-%m-%d'))) as xfweek,lxdj as djbh, dgy_mc as dgy_list_mc,sl as sl,je as je,ckj*sl as bzje, FROM_UNIXTIME(xfsj) as xf_sj,spmc, spdm,gg1mc as gg1_mc, gg1dm as gg1_dm, gg2mc as gg2_mc, gg2dm as gg2_dm,gg1nt,vpdm, gkdm, gkmc, zk as djzk, zd_id, zddm, zdmc, sp_id, xfsj as yyrq FROM ipos_gkxfmx2  " + sWhere +
                               " UNION ALL SELECT FROM_UNIXTIME(xfsj,'%Y-%m-%d') as rq, FROM_UNIXTIME(xfsj,'%Y') as xfyear,FROM_UNIXTIME(xfsj,'%Y-%m') as xfmonth, (select weekofyear(FROM_UNIXTIME(xfsj,'%Y-%m-%d'))) as xfweek,lxdj as djbh, dgy_mc as dgy_list_mc,sl as sl,je as je,ckj*sl as bzje, FROM_UNIXTIME(xfsj) as xf_sj,spmc, spdm,gg1mc as gg1_mc, gg1dm as gg1_dm, gg2mc as gg2_mc, gg2dm as gg2_dm,gg1nt,vpdm, gkdm, gkmc, zk as djzk, zd_id, zddm, zdmc, sp_id, xfsj as yyrq FROM ipos_gkxfmx3  " + sWhere +
                               " UNION ALL SELECT FROM_UNIXTIME(xfsj,'%Y-%m-%d') as rq, FROM_UNIXTIME(xfsj,'%Y') as xfyear,FROM_UNIXTIME(xfsj,'%Y-%m') as xfmonth, (select weekofyear(FROM_UNIXTIME(xfsj,'%Y-%m-%d'))) as xfweek,lxdj as djbh, dgy_mc as dgy_list_mc,sl as sl,je as je,ckj*sl as bzje, FROM_UNIXTIME(xfsj) as xf_sj,spmc, spdm,gg1mc as gg1_mc, gg1dm as gg1_dm, gg2mc as gg2_mc, gg2dm as gg2_dm,gg1nt,vpdm, gkdm, gkmc, zk as djzk, zd_id, zddm, zdmc, sp_id, xfsj as yyrq FROM ipos_gkxfmx4 " + sWhere +
                               " UNION ALL SELECT FROM_UNIXTIME(xfsj,'%Y-%m-%d') as rq, FROM_UNIXTIME(xfsj,'%Y') as xfyear,FROM_UNIXTIME(xfsj,'%Y-%m') as xfmonth, (select weekofyear(FROM_UNIXTIME(xfsj,'%Y-%m-%d'))) as xfweek,lxdj as djbh, dgy_mc as dgy_list_mc,sl as sl,je as je,ckj*sl as bzje, FROM_UNIXTIME(xfsj) as xf_sj,spmc, spdm,gg1mc as gg1_mc, gg1dm as gg1_dm, gg2mc as gg2_mc, gg2dm as gg2_dm,gg1nt,vpdm, gkdm, gkmc, zk as djzk, zd_id, zddm, zdmc, sp_id, xfsj as yyrq FROM ipos_gkxfmx5  " + sWhere +
                               " UNION ALL SELECT FROM_UNIXTIME(xfsj,'%Y-%m-%d') as rq, FROM_UNIXTIME(xfsj,'%Y') as xfyear,FROM_UNIXTIME(xfsj,'%Y-%m') as xfmonth, (select weekofyear(FROM_UNIXTIME(xfsj,'%Y-%m-%d'))) as xfweek,lxdj as djbh, dgy_mc as dgy_list_mc,sl as sl,je as je,ckj*sl as bzje, FROM_UNIXTIME(xfsj) as xf_sj,spmc, spdm,gg1mc as gg1_mc, gg1dm as gg1_dm, gg2mc as gg2_mc, gg2dm as gg2_dm,gg1nt,vpdm, gkdm, gkmc, zk as djzk, zd_id, zddm, zdmc, sp_id, xfsj as yyrq FROM ipos_gkxfmx6 " + sWhere +
                               "  UNION ALL SELECT FROM_UNIXTIME(xfsj,'%Y-%m-%d') as rq, FROM_UNIXTIME(xfsj,'%Y') as xfyear,FROM_UNIXTIME(xfsj,'%Y-%m') as xfmonth, (select weekofyear(FROM_UNIXTIME(xfsj,'%Y-%m-%d'))) as xfweek,lxdj as djbh, dgy_mc as dgy_list_mc,sl as sl,je as je,ckj*sl as bzje, FROM_UNIXTIME(xfsj) as xf_sj,spmc, spdm,gg1mc as gg1_mc, gg1dm as gg1_dm, gg2mc as gg2_mc, gg2dm as gg2_dm,gg1nt,vpdm, gkdm, gkmc, zk as djzk, zd_id, zddm, zdmc, sp_id, xfsj as yyrq FROM ipos_gkxfmx7  " + sWhere +
                               " UNION ALL SELECT FROM_UNIXTIME(xfsj,'%Y-%m-%d') as rq, FROM_UNIXTIME(xfsj,'%Y') as xfyear,FROM_UNIXTIME(xfsj,'%Y-%m') as xfmonth, (select weekofyear(FROM_UNIXTIME(xfsj,'%Y-%m-%d'))) as xfweek,lxdj as djbh, dgy_mc as dgy_list_mc,sl as sl,je as je,ckj*sl as bzje, FROM_UNIXTIME(xfsj) as xf_sj,spmc, spdm,gg1mc as gg1_mc, gg1dm as gg1_dm, gg2mc as gg2_mc, gg2dm as gg2_dm,gg1nt,vpdm, gkdm, gkmc, zk as djzk, zd_id, zddm, zdmc, sp_id, xfsj as yyrq FROM ipos_gkxfmx8   " + sWhere +
                               " UNION ALL SELECT FROM_UNIXTIME(xfsj,'%Y-%m-%d') as rq, FROM_UNIXTIME(xfsj,'%Y') as xfyear,FROM_UNIXTIME(xfsj,'%Y-%m') as xfmonth, (select weekofyear(FROM_UNIXTIME(xfsj,'%Y-%m-%d'))) as xfweek,lxdj as djbh, dgy_mc as dgy_list_mc,sl as sl,je as je,ckj*sl as bzje, FROM_UNIXTIME(xfsj) as xf_sj,spmc, spdm,gg1mc as gg1_mc, gg1dm as gg1_dm, gg2mc as gg2_mc, gg2dm as gg2_dm,gg1nt,vpdm, gkdm, gkmc, zk as djzk, zd_id, zddm, zdmc, sp_id, xfsj as yyrq FROM ipos_gkxfmx9 " + sWhere +
                               "  ) tmp left join ipos_customer cm on cm.gkdm = tmp.gkdm left join com_base_kehu kh on cm.zd_id =kh.Id left join com_base_kehu kh1 on tmp.zd_id =kh1.Id left join com_base_kehu gkh on cm.org_id = gkh.Id left join  com_base_quyu qy on qy.Id =kh.qy_id inner join com_base_shangpin sp on sp.Id=tmp.sp_id left join com_base_pinpai pp on pp.Id=sp.pp_id left join com_base_dalei dl on dl.Id=sp.dl_id left join com_base_niandu nd on nd.Id =sp.nd_id left join com_base_jijie jj on jj.Id =sp.jj_id left join com_base_boduan bd on bd.Id =sp.bd_id left join com_base_xilie xl on xl.Id =sp.xl_id left join com_base_sexi sx on sx.Id=sp.sx_id left join region city on city.region_id=cm.city_id left join region province on province.region_id=cm.province_id left join ipos_dianyuan dy on dy.Id = cm.dy_id " + Bus_Rule_ReportQuerySource.GetLeftKHFx() + " Where 1 = 1   GROUP BY tmp.djbh, tmp.vpdm,tmp.gkdm,tmp.spdm,tmp.xf_sj,pp.ppmc,dl.dlmc,nd.ndmc,jj.jjmc,bd.bdmc,xl.xlmc,sx.sxmc" + Bus_Rule_ReportQuerySource.GetGroupKHFx() + ") p  left join ipos_qtlsd lsd on lsd.djbh=p.djbh";

             using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
             {
                 return ruleProvider.ConnectionObj.GetDataTable(strSql);
             }
        }
        /// <summary>
        /// 取得报表一进销存数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetBLYJXCSJFXDataSource(string siBeginTime,string sEndTime, string sWhere, string sSelectGG,string sQBSP)
        {
            // Nine UNION ALL branches label each movement with djlx1, from 1-配入 to 7-调整, and carry
            // a signed sl and je; the leading digit gives a sort order. ipos_qtlsdtj is read
            // twice, split by sl >= 0 and sl < 0, and both copies are negated, so a return line
            // with sl -2 adds +2. Store transfers are split by djlx '0' and '1'. sWhere follows
            // fixed conditions in every branch, so it starts with AND and may use only columns all
            // five tj tables share.
            string strSql = "select * from (select " +
                                " CASE WHEN  DATE(FROM_UNIXTIME(tmp.qrrq))<@qsrq THEN '0-期初' end as QCLX," +
                                "CASE WHEN  DATE(FROM_UNIXTIME(tmp.qrrq))<@qsrq THEN tmp.sl END AS slc," +
                                "CASE WHEN DATE(FROM_UNIXTIME(tmp.qrrq))<@qsrq  THEN tmp.je END AS jec," +
                                "CASE WHEN  @qsrq <= DATE(FROM_UNIXTIME(tmp.qrrq))<=@zzrq  THEN tmp.je END AS jez," +
                                "CASE WHEN  @qsrq <= DATE(FROM_UNIXTIME(tmp.qrrq))<=@zzrq  THEN tmp.sl END AS slz," +
                                " 0 '数量',0.00 '实际金额',0.00 bzje,0 标准售价,0.00 标准金额,kh.khdm '终端代码',kh.khmc '终端名称',qy.qydm '区域代码',qy.qymc '区域名称',khxz.lbmc '终端性质',tmp.djlx1 '单据类型',tmp.sl,tmp.org_id,tmp.zd_id,tmp.je,tmp.sp_id,tmp.gg1_id,tmp.gg2_id,tmp.spdm '商品代码',tmp.spmc '商品名称', CASE WHEN FROM_UNIXTIME(tmp.qrrq) <@qsrq THEN @qsrq ELSE FROM_UNIXTIME(tmp.qrrq,'%Y-%m-%d') END '确认日期',FROM_UNIXTIME(tmp.qrrq) as '日期',tmp.qrrq as '日期确认',0 '单价',0 '参考价',0.00 '参考金额' " + sSelectGG + ",pp.ppmc as '品牌',dl.dlmc as '大类',nd.ndmc as '年度',jj.jjmc as '季节',bd.bdmc as '波段',xl.xlmc as '系列',sx.sxmc as '色系'" + Bus_Rule_ReportQuerySource.GetColmunFx() + " from ( select 'lsxh' as djlx,org_id as org_id,zd_id as zd_id,-sl as sl,-je as je,sp_id as sp_id,gg1_id as gg1_id,gg2_id as gg2_id ,gg3_id as gg3_id ,kw_id as kw_id ,  spdm as spdm ,  spmc as spmc,qrrq as qrrq ,qrrq as rq ,gg1nt as gg1nt,ckj as ckj,'5-零售' djlx1 from ipos_qtlsdtj tj WHERE 1 = 1  and  sp_id > '0'   and sl >= 0  " + sWhere +
                                " union all  select  'lsth' as djlx,org_id as org_id,zd_id as zd_id,-sl as sl,-je as je,sp_id as sp_id,gg1_id as gg1_id ,gg2_id as gg2_id,gg3_id as gg3_id,kw_id as kw_id ,  spdm as spdm ,  spmc as spmc ,  qrrq as qrrq ,  qrrq as rq ,  gg1nt as gg1nt ,  ckj as ckj,'6-零退' djlx1 from ipos_qtlsdtj tj WHERE 1 = 1 and  sp_id > '0'   and sl < 0   " + sWhere +
                                "  union all  select  'phck' as djlx,org_id as org_id,zd_id as zd_id,-sl as sl,-je as je,sp_id as sp_id,gg1_id as gg1_id,gg2_id as gg2_id ,gg3_id as gg3_id,kw_id as kw_id ,  spdm as spdm ,spmc as spmc ,  qrrq as qrrq ,qrrq as rq ,gg1nt as gg1nt , ckj as ckj,'2-配退' djlx1 from ipos_zdthdtj tj WHERE 1 = 1  and djlx = '0'  " + sWhere +
                                "  union all select  'hdck' as djlx,org_id as org_id,zd_id as zd_id,-sl as sl,-je as je,sp_id as sp_id,gg1_id as gg1_id,gg2_id as gg2_id,gg3_id as gg3_id,kw_id as kw_id ,spdm as spdm ,spmc as spmc,qrrq as qrrq,qrrq as rq,gg1nt as gg1nt,ckj as ckj,'4-移出' djlx1 from ipos_zdthdtj tj WHERE 1 = 1  and djlx = '1'   " + sWhere +
                                "  union all select  'phrk' as djlx,org_id as org_id,zd_id as zd_id,sl as sl,je as je,sp_id as sp_id,gg1_id as gg1_id,gg2_id as gg2_id,gg3_id as gg3_id,kw_id as kw_id,spdm as spdm,spmc as spmc,qrrq as qrrq,qrrq as rq,gg1nt as gg1nt,ckj as ckj,'1-配入' djlx1 from ipos_zdjhdtj tj WHERE 1 = 1  and djlx = '0'   " + sWhere +
                                "  union all select 'hdrk' as djlx,org_id as org_id,zd_id as zd_id,sl as sl,je as je,sp_id as sp_id,gg1_id as gg1_id,gg2_id as gg2_id,gg3_id as gg3_id,kw_id as kw_id,spdm as spdm,spmc as spmc,qrrq as qrrq,qrrq as rq,gg1nt as gg1nt,ckj as ckj,'3-移入' djlx1 from ipos_zdjhdtj tj WHERE 1 = 1  and djlx = '1'  " + sWhere +
                                "  union all select 'lsxh' as djlx,org_id as org_id,zd_id as zd_id,-sl as sl,-je as je,sp_id as sp_id,gg1_id as gg1_id,gg2_id as gg2_id,gg3_id as gg3_id,kw_id as kw_id,spdm as spdm,spmc as spmc,qrrq as qrrq,qrrq as rq,gg1nt as gg1nt,ckj as ckj,'5-零售' djlx1 from ipos_lsxhdtj tj WHERE 1 = 1  and 1=1   " + sWhere +
                                "  union all select 'lsth' as djlx,org_id as org_id,zd_id as zd_id,sl as sl,je as je,sp_id as sp_id,gg1_id as gg1_id,gg2_id as gg2_id,gg3_id as gg3_id,kw_id as kw_id,spdm as spdm,spmc as spmc,qrrq as qrrq,qrrq as rq,gg1nt as gg1nt,ckj as ckj,'6-零退' djlx1 from ipos_lsthdtj tj WHERE 1 = 1  and 1=1   " + sWhere +
                                "  union all select  'zdtz' as djlx,org_id as org_id,zd_id as zd_id,sl as sl,je as je,sp_id as sp_id,gg1_id as gg1_id,gg2_id as gg2_id,gg3_id as gg3_id,kw_id as kw_id,spdm as spdm,spmc as spmc,qrrq as qrrq,qrrq as rq,gg1nt as gg1nt,ckj as ckj,'7-调整' djlx1 from ipos_zdtzdtj tj WHERE 1 = 1   " + sWhere +

                                "  ) tmp inner join  com_base_kehu kh on kh.Id =tmp.zd_id inner join  com_base_quyu qy on qy.Id =kh.qy_id inner join com_base_khxz2ywxz khxz on khxz.Id=kh.xzdm inner join com_base_shangpin sp on sp.Id=tmp.sp_id " + sQBSP + " inner join com_base_guige1 gg1 on gg1.Id=tmp.gg1_id inner join com_base_guige2 gg2 on gg2.Id=tmp.gg2_id left join com_base_pinpai pp on pp.Id=sp.pp_id left join com_base_dalei dl on dl.Id=sp.dl_id left join com_base_niandu nd on nd.Id =sp.nd_id left join com_base_jijie jj on jj.Id =sp.jj_id left join com_base_boduan bd on bd.Id =sp.bd_id left join com_base_xilie xl on xl.Id =sp.xl_id left join com_base_sexi sx on sx.Id=sp.sx_id " + Bus_Rule_ReportQuerySource.GetLeftSPFx() + " where 1=1  order by qrrq asc )tmm";

            // The period bounds are passed as parameters, not text, and a null bound is sent as an
            // empty string. Rows whose qrrq date falls before @qsrq are marked 0-期初 and fill slc
            // and jec; other rows leave those NULL. 确认日期 shows @qsrq for the earlier rows, so
            // every opening movement lands on the start date. Later rows show their own formatted
            // qrrq.
            DbParameter[] parameters = new DbParameter[]
            {
                new MySqlParameter("@qsrq", siBeginTime ?? string.Empty),
                new MySqlParameter("@zzrq", sEndTime ?? string.Empty)
            };
            // sSelectGG is spliced into the select list after 参考金额 and must start with a comma.
            // sQBSP sits between the product join and the guige1 join. The inner joins on guige1
            // and guige2 drop movements whose ids match nothing.
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                // This GetDataTable overload takes the parameter array with the text, so @qsrq and
                // @zzrq are bound by the provider rather than spliced into the SQL.
                return ruleProvider.ConnectionObj.GetDataTable(strSql, parameters);
            }
        }
        /// <summary>
        /// 客户自定义列
        /// </summary>
        /// <returns></returns>
        public static string GetColmunKHFx()
        {
            // Reads the configured customer attribute rows. For each Id from 1 to 10 it appends
            // one select column khsxN.sxmc named by that row's xsmc; other Ids are skipped. Rows
            // (Id 2, xsmc A) and (Id 5, xsmc B) give ,khsx2.sxmc as A,khsx5.sxmc as B. With no
            // rows the result is empty, so callers append it without checking.
            DataTable dt = Bus_Rule_UsersRule.GetKHsx();
            string strWhereList = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {
                // Convert.ToInt32 throws on a DBNull Id. The alias is not quoted here, unlike in
                // GetColmunFx, so xsmc must work as a bare identifier.
                switch (Convert.ToInt32(dr["Id"]))
                {
                    case 1:
                        // The khsxN alias exists only if GetLeftKHFx emitted the matching join. A
                        // query using this column list must also include GetLeftKHFx built from
                        // the same configuration.
                        strWhereList = strWhereList + ",khsx1.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 2:
                        strWhereList = strWhereList + ",khsx2.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 3:
                        strWhereList = strWhereList + ",khsx3.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 4:
                        strWhereList = strWhereList + ",khsx4.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 5:
                        strWhereList = strWhereList + ",khsx5.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 6:
                        strWhereList = strWhereList + ",khsx6.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 7:
                        strWhereList = strWhereList + ",khsx7.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 8:
                        strWhereList = strWhereList + ",khsx8.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 9:
                        strWhereList = strWhereList + ",khsx9.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 10:
                        strWhereList = strWhereList + ",khsx10.sxmc as " + dr["xsmc"].ToString();
                        // Id 10 is the highest customer attribute handled; Ids 11 and above add
                        // nothing.
                        break;
                }
            }
            // Every piece begins with a comma, so the string goes directly after the last fixed
            // select column.
            return strWhereList;
        }
        /// <summary>
        /// 会员属性自定义列
        /// </summary>
        /// <returns></returns>
        public static string GetColmunVPFx()
        {
            // Applies the GetColmunKHFx scheme to the member attribute list for Ids 1 to 15,
            // producing ,vpsxN.sxmc as xsmc pieces. Those aliases come from GetLeftVPFx, whose
            // joins hang off an alias p, so the host query must define p.
            DataTable dt = Bus_Rule_UsersRule.GetVpsx();
            string strWhereList = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {
                // An Id outside 1 to 15, such as 16, matches no case and adds nothing.
                switch (Convert.ToInt32(dr["Id"]))
                {
                    case 1:
                        strWhereList = strWhereList + ",vpsx1.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 2:
                        strWhereList = strWhereList + ",vpsx2.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 3:
                        strWhereList = strWhereList + ",vpsx3.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 4:
                        strWhereList = strWhereList + ",vpsx4.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 5:
                        strWhereList = strWhereList + ",vpsx5.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 6:
                        strWhereList = strWhereList + ",vpsx6.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 7:
                        strWhereList = strWhereList + ",vpsx7.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 8:
                        strWhereList = strWhereList + ",vpsx8.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 9:
                        strWhereList = strWhereList + ",vpsx9.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 10:
                        strWhereList = strWhereList + ",vpsx10.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 11:
                        strWhereList = strWhereList + ",vpsx11.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 12:
                        strWhereList = strWhereList + ",vpsx12.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 13:
                        strWhereList = strWhereList + ",vpsx13.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 14:
                        strWhereList = strWhereList + ",vpsx14.sxmc as " + dr["xsmc"].ToString();
                        break;
                    case 15:
                        strWhereList = strWhereList + ",vpsx15.sxmc as " + dr["xsmc"].ToString();
                        break;
                }
            }
            // The result is empty when the member attribute list has no rows.
            return strWhereList;
        }
        /// <summary>
        /// 会员分组汇总列
        /// </summary>
        /// <returns></returns>
        public static string GetGroupVpFx()
        {
            // Emits the group-by counterpart of GetColmunVPFx: the same vpsxN.sxmc expressions
            // without aliases. Both walk GetVpsx in the same row order, so selected and grouped
            // attribute columns match one for one.
            DataTable dt = Bus_Rule_UsersRule.GetVpsx();
            string strWhereList = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {
                switch (Convert.ToInt32(dr["Id"]))
                {
                    case 1:
                        strWhereList = strWhereList + ",vpsx1.sxmc  ";
                        break;
                    case 2:
                        strWhereList = strWhereList + ",vpsx2.sxmc  ";
                        break;
                    case 3:
                        strWhereList = strWhereList + ",vpsx3.sxmc  ";
                        break;
                    case 4:
                        strWhereList = strWhereList + ",vpsx4.sxmc  ";
                        break;
                    case 5:
                        strWhereList = strWhereList + ",vpsx5.sxmc  ";
                        break;
                    case 6:
                        strWhereList = strWhereList + ",vpsx6.sxmc  ";
                        break;
                    case 7:
                        strWhereList = strWhereList + ",vpsx7.sxmc  ";
                        break;
                    case 8:
                        strWhereList = strWhereList + ",vpsx8.sxmc  ";
                        break;
                    case 9:
                        strWhereList = strWhereList + ",vpsx9.sxmc  ";
                        break;
                    case 10:
                        strWhereList = strWhereList + ",vpsx10.sxmc  ";
                        break;
                    case 11:
                        strWhereList = strWhereList + ",vpsx11.sxmc  ";
                        break;
                    case 12:
                        strWhereList = strWhereList + ",vpsx12.sxmc  ";
                        break;
                    case 13:
                        strWhereList = strWhereList + ",vpsx13.sxmc  ";
                        break;
                    case 14:
                        strWhereList = strWhereList + ",vpsx14.sxmc  ";
                        break;
                    case 15:
                        strWhereList = strWhereList + ",vpsx15.sxmc  ";
                        break;
                }
            }
            // The two trailing spaces after each piece keep it apart from whatever text is
            // concatenated next.
            return strWhereList;
        }
        /// <summary>
        /// 客户分组汇总列
        /// </summary>
        /// <returns></returns>
        public static string GetGroupKHFx()
        {
            // The group-by counterpart of GetColmunKHFx for Ids 1 to 10. Queries such as
            // GetKCZSJFXDataSource append it after a fixed group-by list, so each piece begins
            // with a comma.
            DataTable dt = Bus_Rule_UsersRule.GetKHsx();
            string strWhereList = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {
                switch (Convert.ToInt32(dr["Id"]))
                {
                    case 1:
                        strWhereList = strWhereList + ",khsx1.sxmc  ";
                        break;
                    case 2:
                        strWhereList = strWhereList + ",khsx2.sxmc  ";
                        break;
                    case 3:
                        strWhereList = strWhereList + ",khsx3.sxmc  ";
                        break;
                    case 4:
                        strWhereList = strWhereList + ",khsx4.sxmc  ";
                        break;
                    case 5:
                        strWhereList = strWhereList + ",khsx5.sxmc  ";
                        break;
                    case 6:
                        strWhereList = strWhereList + ",khsx6.sxmc  ";
                        break;
                    case 7:
                        strWhereList = strWhereList + ",khsx7.sxmc  ";
                        break;
                    case 8:
                        strWhereList = strWhereList + ",khsx8.sxmc  ";
                        break;
                    case 9:
                        strWhereList = strWhereList + ",khsx9.sxmc  ";
                        break;
                    case 10:
                        strWhereList = strWhereList + ",khsx10.sxmc  ";
                        break;
                }
            }
            return strWhereList;
        }
        /// <summary>
        /// 商品自定义列
        /// </summary>
        /// <returns></returns>
        public static string GetColmunFx()
        {
            // Turns each configured product attribute row with Id 1 to 20 into ,fjN.sxmc as
            // 'xsmc'. The quotes let the caption hold text that is not a bare identifier, such as
            // Chinese characters or spaces. Id 3 with xsmc X gives ,fj3.sxmc as 'X'.
            DataTable dt = Bus_Rule_UsersRule.GetFjsx();
            string strWhereList = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {
                // GetLeftSPFx must be spliced into the same query, because it defines the fjN
                // aliases these columns read.
                switch (Convert.ToInt32(dr["Id"]))
                {
                    case 1:
                        strWhereList = strWhereList + ",fj1.sxmc as '" + dr["xsmc"].ToString() + "'";
                        break;
                    case 2:
                        strWhereList = strWhereList + ",fj2.sxmc as '" + dr["xsmc"].ToString() + "'";
                        break;
                    case 3:
                        strWhereList = strWhereList + ",fj3.sxmc as '" + dr["xsmc"].ToString() + "'";
                        break;
                    case 4:
                        strWhereList = strWhereList + ",fj4.sxmc as '" + dr["xsmc"].ToString() + "'";
                        break;
                    case 5:
                        strWhereList = strWhereList + ",fj5.sxmc as '" + dr["xsmc"].ToString() + "'";
                        break;
                    case 6:
                        strWhereList = strWhereList + ",fj6.sxmc as '" + dr["xsmc"].ToString() + "'";
                        break;
                    case 7:
                        strWhereList = strWhereList + ",fj7.sxmc as '" + dr["xsmc"].ToString() + "'";
                        break;
                    case 8:
                        strWhereList = strWhereList + ",fj8.sxmc as '" + dr["xsmc"].ToString() + "'";
                        break;
                    case 9:
                        strWhereList = strWhereList + ",fj9.sxmc as '" + dr["xsmc"].ToString() + "'";
                        break;
                    case 10:
                        strWhereList = strWhereList + ",fj10.sxmc as '" + dr["xsmc"].ToString() + "'";
                        break;
                    case 11:
                        strWhereList = strWhereList + ",fj11.sxmc as '" + dr["xsmc"].ToString() + "'";
                        break;
                    case 12:
                        strWhereList = strWhereList + ",fj12.sxmc as '" + dr["xsmc"].ToString() + "'";
                        break;
                    case 13:
                        strWhereList = strWhereList + ",fj13.sxmc as '" + dr["xsmc"].ToString() + "'";
                        break;
                    case 14:
                        strWhereList = strWhereList + ",fj14.sxmc as '" + dr["xsmc"].ToString() + "'";
                        break;
                    case 15:
                        strWhereList = strWhereList + ",fj15.sxmc as '" + dr["xsmc"].ToString() + "'";
                        break;
                    case 16:
                        strWhereList = strWhereList + ",fj16.sxmc as '" + dr["xsmc"].ToString() + "'";
                        break;
                    case 17:
                        strWhereList = strWhereList + ",fj17.sxmc as '" + dr["xsmc"].ToString() + "'";
                        break;
                    case 18:
                        strWhereList = strWhereList + ",fj18.sxmc as '" + dr["xsmc"].ToString() + "'";
                        break;
                    case 19:
                        strWhereList = strWhereList + ",fj19.sxmc as '" + dr["xsmc"].ToString() + "'";
                        break;
                    case 20:
                        strWhereList = strWhereList + ",fj20.sxmc as '" + dr["xsmc"].ToString() + "'";
                        // Id 20 is the highest product attribute handled.
                        break;
                }
            }
            // Most report queries here concatenate this result directly after their 色系 column.
            return strWhereList;
        }
        /// <summary>
        /// 商品分组汇总列
        /// </summary>
        /// <returns></returns>
        public static string GetGroupFx()
        {
            // The group-by counterpart of GetColmunFx. It lists fjN.sxmc for Ids 1 to 20 so a
            // grouped query may select the attribute columns GetColmunFx adds.
            DataTable dt = Bus_Rule_UsersRule.GetFjsx();
            string strWhereList = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {
                switch (Convert.ToInt32(dr["Id"]))
                {
                    case 1:
                        strWhereList = strWhereList + ",fj1.sxmc ";
                        break;
                    case 2:
                        strWhereList = strWhereList + ",fj2.sxmc ";
                        break;
                    case 3:
                        strWhereList = strWhereList + ",fj3.sxmc ";
                        break;
                    case 4:
                        strWhereList = strWhereList + ",fj4.sxmc ";
                        break;
                    case 5:
                        strWhereList = strWhereList + ",fj5.sxmc ";
                        break;
                    case 6:
                        strWhereList = strWhereList + ",fj6.sxmc ";
                        break;
                    case 7:
                        strWhereList = strWhereList + ",fj7.sxmc ";
                        break;
                    case 8:
                        strWhereList = strWhereList + ",fj8.sxmc ";
                        break;
                    case 9:
                        strWhereList = strWhereList + ",fj9.sxmc ";
                        break;
                    case 10:
                        strWhereList = strWhereList + ",fj10.sxmc ";
                        break;
                    case 11:
                        strWhereList = strWhereList + ",fj11.sxmc ";
                        break;
                    case 12:
                        strWhereList = strWhereList + ",fj12.sxmc ";
                        break;
                    case 13:
                        strWhereList = strWhereList + ",fj13.sxmc ";
                        break;
                    case 14:
                        strWhereList = strWhereList + ",fj14.sxmc ";
                        break;
                    case 15:
                        strWhereList = strWhereList + ",fj15.sxmc ";
                        break;
                    case 16:
                        strWhereList = strWhereList + ",fj16.sxmc ";
                        break;
                    case 17:
                        strWhereList = strWhereList + ",fj17.sxmc ";
                        break;
                    case 18:
                        strWhereList = strWhereList + ",fj18.sxmc ";
                        break;
                    case 19:
                        strWhereList = strWhereList + ",fj19.sxmc ";
                        break;
                    case 20:
                        strWhereList = strWhereList + ",fj20.sxmc ";
                        break;
                }
            }
            return strWhereList;
        }
        /// <summary>
        /// 商品属性左连接
        /// </summary>
        /// <returns></returns>
        public static string GetLeftSPFx()
        {
            // Produces one LEFT JOIN com_base_fjsxN fjN on sp.sxN_id per configured product
            // attribute Id from 1 to 20, so the host query must alias the product table as sp. A
            // left join keeps products whose attribute id has no match, with NULL in that column.
            // If the configuration returns an Id twice, the alias is emitted twice and MySQL
            // rejects the duplicate alias.
            DataTable dt = Bus_Rule_UsersRule.GetFjsx();
            string strWhereList = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {

                // Example: Id 3 adds left join com_base_fjsx3 fj3 on fj3.Id=sp.sx3_id.
                switch (Convert.ToInt32(dr["Id"]))
                {
                    case 1:
                        strWhereList = strWhereList + " left join com_base_fjsx1 fj1 on fj1.Id=sp.sx1_id";
                        break;
                    case 2:
                        strWhereList = strWhereList + " left join com_base_fjsx2 fj2 on fj2.Id=sp.sx2_id";
                        break;
                    case 3:
                        strWhereList = strWhereList + " left join com_base_fjsx3 fj3 on fj3.Id=sp.sx3_id";
                        break;
                    case 4:
                        strWhereList = strWhereList + " left join com_base_fjsx4 fj4 on fj4.Id=sp.sx4_id";
                        break;
                    case 5:
                        strWhereList = strWhereList + " left join com_base_fjsx5 fj5 on fj5.Id=sp.sx5_id";
                        break;
                    case 6:
                        strWhereList = strWhereList + " left join com_base_fjsx6 fj6 on fj6.Id=sp.sx6_id";
                        break;
                    case 7:
                        strWhereList = strWhereList + " left join com_base_fjsx7 fj7 on fj7.Id=sp.sx7_id";
                        break;
                    case 8:
                        strWhereList = strWhereList + " left join com_base_fjsx8 fj8 on fj8.Id=sp.sx8_id";
                        break;
                    case 9:
                        strWhereList = strWhereList + " left join com_base_fjsx9 fj9 on fj9.Id=sp.sx9_id";
                        break;
                    case 10:
                        strWhereList = strWhereList + " left join com_base_fjsx10 fj10 on fj10.Id=sp.sx10_id";
                        break;
                    case 11:
                        strWhereList = strWhereList + " left join com_base_fjsx11 fj11 on fj11.Id=sp.sx11_id";
                        break;
                    case 12:
                        strWhereList = strWhereList + " left join com_base_fjsx12 fj12 on fj12.Id=sp.sx12_id";
                        break;
                    case 13:
                        strWhereList = strWhereList + " left join com_base_fjsx13 fj13 on fj13.Id=sp.sx13_id";
                        break;
                    case 14:
                        strWhereList = strWhereList + " left join com_base_fjsx14 fj14 on fj14.Id=sp.sx14_id";
                        break;
                    case 15:
                        strWhereList = strWhereList + " left join com_base_fjsx15 fj15 on fj15.Id=sp.sx15_id";
                        break;
                    case 16:
                        strWhereList = strWhereList + " left join com_base_fjsx16 fj16 on fj16.Id=sp.sx16_id";
                        break;
                    case 17:
                        strWhereList = strWhereList + " left join com_base_fjsx17 fj17 on fj17.Id=sp.sx17_id";
                        break;
                    case 18:
                        strWhereList = strWhereList + " left join com_base_fjsx18 fj18 on fj18.Id=sp.sx18_id";
                        break;
                    case 19:
                        strWhereList = strWhereList + " left join com_base_fjsx19 fj19 on fj19.Id=sp.sx19_id";
                        break;
                    case 20:
                        strWhereList = strWhereList + " left join com_base_fjsx20 fj20 on fj20.Id=sp.sx20_id";
                        break;
                }
            }
            // Each piece starts with a space, so the string can follow any join or table text.
            return strWhereList;
        }
        /// <summary>
        /// 会员属性左连接
        /// </summary>
        /// <returns>GetVPSxWhere</returns>
        public static string GetLeftVPFx()
        {
            // Joins ipos_vpsx1 to ipos_vpsx15 on p.sxN_id for the configured member attribute Ids.
            // The alias p must name a row that carries the matching sxN_id columns.
            DataTable dt = Bus_Rule_UsersRule.GetVpsx();
            string strWhereList = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {

                switch (Convert.ToInt32(dr["Id"]))
                {
                    case 1:
                        strWhereList = strWhereList + " left join ipos_vpsx1 vpsx1 on vpsx1.Id=p.sx1_id";
                        break;
                    case 2:
                        strWhereList = strWhereList + " left join ipos_vpsx2 vpsx2 on vpsx2.Id=p.sx2_id";
                        break;
                    case 3:
                        strWhereList = strWhereList + " left join ipos_vpsx3 vpsx3 on vpsx3.Id=p.sx3_id";
                        break;
                    case 4:
                        strWhereList = strWhereList + " left join ipos_vpsx4 vpsx4 on vpsx4.Id=p.sx4_id";
                        break;
                    case 5:
                        strWhereList = strWhereList + " left join ipos_vpsx5 vpsx5 on vpsx5.Id=p.sx5_id";
                        break;
                    case 6:
                        strWhereList = strWhereList + " left join ipos_vpsx6 vpsx6 on vpsx6.Id=p.sx6_id";
                        break;
                    case 7:
                        strWhereList = strWhereList + " left join ipos_vpsx7 vpsx7 on vpsx7.Id=p.sx7_id";
                        break;
                    case 8:
                        strWhereList = strWhereList + " left join ipos_vpsx8 vpsx8 on vpsx8.Id=p.sx8_id";
                        break;
                    case 9:
                        strWhereList = strWhereList + " left join ipos_vpsx9 vpsx9 on vpsx9.Id=p.sx9_id";
                        break;
                    case 10:
                        strWhereList = strWhereList + " left join ipos_vpsx10 vpsx10 on vpsx10.Id=p.sx10_id";
                        break;
                    case 11:
                        strWhereList = strWhereList + " left join ipos_vpsx11 vpsx11 on vpsx11.Id=p.sx11_id";
                        break;
                    case 12:
                        strWhereList = strWhereList + " left join ipos_vpsx12 vpsx12 on vpsx12.Id=p.sx12_id";
                        break;
                    case 13:
                        strWhereList = strWhereList + " left join ipos_vpsx13 vpsx13 on vpsx13.Id=p.sx13_id";
                        break;
                    case 14:
                        strWhereList = strWhereList + " left join ipos_vpsx14 vpsx14 on vpsx14.Id=p.sx14_id";
                        break;
                    case 15:
                        strWhereList = strWhereList + " left join ipos_vpsx15 vpsx15 on vpsx15.Id=p.sx15_id";
                        break;
                }
            }
            return strWhereList;
        }
        /// <summary>
        /// 客户属性左连接
        /// </summary>
        /// <returns></returns>
        public static string GetLeftKHFx()
        {
            // Joins com_base_khsx1 to com_base_khsx10 through kh.sxN_id, so the host query must
            // alias a customer row as kh. The attributes shown are those of whichever row kh
            // points at in that query.
            DataTable dt = Bus_Rule_UsersRule.GetKHsx();
            string strWhereList = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {
                switch (Convert.ToInt32(dr["Id"]))
                {
                    case 1:
                        strWhereList = strWhereList + " left join com_base_khsx1 khsx1 on khsx1.Id=kh.sx1_id";
                        break;
                    case 2:
                        strWhereList = strWhereList + " left join com_base_khsx2 khsx2 on khsx2.Id=kh.sx2_id";
                        break;
                    case 3:
                        strWhereList = strWhereList + " left join com_base_khsx3 khsx3 on khsx3.Id=kh.sx3_id";
                        break;
                    case 4:
                        strWhereList = strWhereList + " left join com_base_khsx4 khsx4 on khsx4.Id=kh.sx4_id";
                        break;
                    case 5:
                        strWhereList = strWhereList + " left join com_base_khsx5 khsx5 on khsx5.Id=kh.sx5_id";
                        break;
                    case 6:
                        strWhereList = strWhereList + " left join com_base_khsx6 khsx6 on khsx6.Id=kh.sx6_id";
                        break;
                    case 7:
                        strWhereList = strWhereList + " left join com_base_khsx7 khsx7 on khsx7.Id=kh.sx7_id";
                        break;
                    case 8:
                        strWhereList = strWhereList + " left join com_base_khsx8 khsx8 on khsx8.Id=kh.sx8_id";
                        break;
                    case 9:
                        strWhereList = strWhereList + " left join com_base_khsx9 khsx9 on khsx9.Id=kh.sx9_id";
                        break;
                    case 10:
                        strWhereList = strWhereList + " left join com_base_khsx10 khsx10 on khsx10.Id=kh.sx10_id";
                        break;
                }
            }
            return strWhereList;
        }
        /// <summary>
        /// 取得报表一商品属性明细数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetBLYSPSXMXDataSource(string sWhere, string sQBSP)
        {
            // Lists receipt lines of ipos_qtlsd, skipping receipts with non-zero gd or zf and
            // lines with sp_id <= 0; sWhere follows that condition and starts with AND. Grouping
            // on the receipt, the line prices and the person columns sums sl, je, xnje and th_sl,
            // so identical lines of one receipt collapse into one. bt is the ipos_qtlsd receipt
            // referenced by mx.th_id and supplies btdh. lb and xslx are left joins, so unmatched
            // ids leave NULL. The payment and computed columns are constants.
            string strSql = " select qy.qydm,qy.qymc,kh.khdm,kh.khmc,(FROM_UNIXTIME(m.yyrq,'%Y-%m-%d'))  AS ywrq,FROM_UNIXTIME(m.rq,'%Y-%m-%d %H:%i:%S') AS rq,m.djbh,m.ydjh,mx.spdm,mx.spmc,sum(mx.sl) AS t_sl,mx.ckj AS ckj,mx.zk AS zk,mx.dj AS dj,0.00 AS ckje,sum(mx.je) AS t_je,sum(mx.xnje) as xnje,0.00 cyje,mx.kl,0.00 jsje,mx.cbj,0.00 ml,'' statusmc,lb.lbmc as klb,bt.djbh as btdh,'' cxbh,m.vpdm AS vpdm,m.sckh,m.sczk,m.wkkh,m.wkzk,mx.dzbh,mx.dzzk,mx.dgy_list_dm AS dydm,mx.dgy_list_mc AS dymc,xslx.sxmc xslxmc,pp.ppmc as '品牌',dl.dlmc  as '大类',nd.ndmc as '年度',jj.jjmc as '季节' ,bd.bdmc as '波段',xl.xlmc as '系列',sx.sxmc as '色系'" + Bus_Rule_ReportQuerySource.GetColmunFx() + ",'' posje,'' xianjin,'' lqje,'' zfbje,'' wxje,'' by1je,'' by2je,'' by3je,'' otherje,mx.sp_id AS sp_id,mx.sp_status AS sp_status,mx.zdcx_id AS zdcx_id,mx.kb_id AS kb_id,sum(mx.th_sl) as th_sl,m.zd_id as zd_id,m.Id from ipos_qtlsdmx  mx inner join ipos_qtlsd m on m.Id = mx.pid inner join com_base_kehu kh on kh.Id =m.zd_id inner join com_base_quyu qy on qy.Id =kh.qy_id inner join com_base_shangpin sp on sp.Id=mx.sp_id " + sQBSP + " left join com_base_pinpai pp on pp.Id=sp.pp_id left join com_base_dalei dl on dl.Id=sp.dl_id left join com_base_niandu nd on nd.Id =sp.nd_id left join com_base_jijie jj on jj.Id =sp.jj_id left join com_base_boduan bd on bd.Id =sp.bd_id left join com_base_xilie xl on xl.Id =sp.xl_id left join com_base_sexi sx on sx.Id=sp.sx_id left join com_base_other xslx on xslx.Id=m.xslx left join ipos_qtlsd bt on bt.Id=mx.th_id left join ipos_viplb lb on lb.Id =m.vplb_id " + Bus_Rule_ReportQuerySource.GetLeftSPFx() + "  where  ((ifnull(m.gd,0) = 0)  AND (ifnull(m.zf,0) = 0))  AND mx.sp_id>0 " + sWhere + " Group by qy.qydm,qy.qymc,kh.khdm,kh.khmc,m.yyrq,m.rq,m.djbh,m.ydjh,mx.spdm,mx.spmc,mx.ckj,mx.zk,mx.dj,mx.kl,mx.cbj,lb.lbmc,bt.djbh,m.vpdm,m.sckh,m.sczk,m.wkkh,m.wkzk,mx.dzbh,mx.dzzk,mx.dgy_list_dm,mx.dgy_list_mc,xslx.sxmc,pp.ppmc,dl.dlmc,nd.ndmc,jj.jjmc,bd.bdmc,xl.xlmc,sx.sxmc" + Bus_Rule_ReportQuerySource.GetGroupFx() + ",mx.sp_id,mx.sp_status,mx.zdcx_id,mx.kb_id,m.zd_id,m.Id ";

            // sQBSP sits right after the product join and before the brand join, so it must be
            // join text or empty.
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }
        /// <summary>
        /// 取得报表一商品属性明细数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetBLYSPSXMXDataSource1(string sWhere, string sQBSP, string sSizeXML, string sSelGG, string sGG2Size)
        {
            // A variant of GetBLYSPSXMXDataSource with rq cut to a date, fewer columns and three
            // extra fragments. sSizeXML adds select columns after sp_id. sSelGG adds columns to
            // both the select and the end of the group by, so it must start with a comma and name
            // expressions valid in both. sGG2Size adds join text after sQBSP.
            string strSql = " select qy.qydm,qy.qymc,kh.khdm,kh.khmc,(FROM_UNIXTIME(m.yyrq,'%Y-%m-%d')) AS ywrq,FROM_UNIXTIME(m.rq,'%Y-%m-%d')  AS rq,m.djbh,m.ydjh,mx.spdm,mx.spmc,sum(mx.sl) AS t_sl,mx.ckj AS ckj,mx.zk AS zk,mx.dj AS dj,0.00 AS ckje,sum(mx.je) AS t_je,sum(mx.xnje) as xnje,m.vpdm AS vpdm,m.sckh,m.sczk,m.wkkh,m.wkzk,mx.dzbh,mx.dzzk,mx.dgy_list_dm AS dydm,mx.dgy_list_mc AS dymc,xslx.sxmc xslxmc,pp.ppmc as '品牌',dl.dlmc  as '大类',nd.ndmc as '年度',jj.jjmc as '季节' ,bd.bdmc as '波段',xl.xlmc as '系列',sx.sxmc as '色系'" + Bus_Rule_ReportQuerySource.GetColmunFx() + ",'' posje,'' xianjin,'' lqje,'' zfbje,'' wxje,'' by1je,'' by2je,'' by3je,'' otherje,mx.sp_id AS sp_id" + sSizeXML + ",sum(mx.th_sl) as th_sl" + sSelGG + ",m.zd_id as zd_id,m.Id from ipos_qtlsdmx  mx inner join ipos_qtlsd m on m.Id = mx.pid inner join  com_base_kehu kh on kh.Id =m.zd_id inner join  com_base_quyu qy on qy.Id =kh.qy_id inner join com_base_shangpin sp on sp.Id=mx.sp_id " + sQBSP + " " + sGG2Size + " left join com_base_pinpai pp on pp.Id=sp.pp_id left join com_base_dalei dl on dl.Id=sp.dl_id left join com_base_niandu nd on nd.Id =sp.nd_id left join com_base_jijie jj on jj.Id =sp.jj_id left join com_base_boduan bd on bd.Id =sp.bd_id left join com_base_xilie xl on xl.Id =sp.xl_id left join com_base_sexi sx on sx.Id=sp.sx_id left join com_base_other xslx on xslx.Id=m.xslx " + Bus_Rule_ReportQuerySource.GetLeftSPFx() + "  where  ((ifnull(m.gd,0) = 0)  AND (ifnull(m.zf,0) = 0))  AND mx.sp_id>0 " + sWhere + " Group by qy.qydm,qy.qymc,kh.khdm,kh.khmc,m.yyrq,m.rq,m.djbh,m.ydjh,mx.spdm,mx.spmc,mx.ckj,mx.zk,mx.dj,m.vpdm,m.sckh,m.sczk,m.wkkh,m.wkzk,mx.dzbh,mx.dzzk,mx.dgy_list_dm,mx.dgy_list_mc,xslx.sxmc,pp.ppmc,dl.dlmc,nd.ndmc,jj.jjmc,bd.bdmc,xl.xlmc,sx.sxmc" + Bus_Rule_ReportQuerySource.GetGroupFx() + ",mx.sp_id,m.zd_id,m.Id" + sSelGG + "";

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }
        #region 自定义报表交易分析共用内容
        /// <summary>
        /// 获取银行卡收款类型
        /// </summary>
        /// <returns>整理</returns>
        public static string GetJsFsYHK()
        {
            // Collects the Ids of ipos_jsfs rows with jslb = 1 as a quoted, comma-separated list
            // for an SQL IN (...) clause. Ids 3 and 7 build ,'3','7', and the final Substring
            // drops the leading comma to give '3','7'. With no rows the fixed text '88' is
            // returned instead, so the IN list is never empty.
            DataTable dt = null;
            string strWhere = string.Empty;
            string strSql = " select Id from ipos_jsfs where jslb = 1";
            // The connection is released before the loop; only the returned table is used
            // afterwards.
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
               dt = ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
            foreach (DataRow dr in dt.Rows)
            {
                // Each Id is written as its decimal text in quotes, and MySQL converts the quoted
                // values to numbers when comparing them with js_id.
                strWhere = strWhere + ",'" + Convert.ToInt32(dr["Id"]) + "'";
            }
            if (string.IsNullOrEmpty(strWhere))
            {
                return strWhere = "'88'";
            }
            // Substring(1, Length - 1) keeps everything after the first character, which is the
            // leading comma.
            return strWhere.Substring(1, strWhere.Length - 1);
        }
        /// <summary>
        /// 获取现金水费付方式
        /// </summary>
        /// <returns></returns>
        public static string GetJsFsXJ()
        {
            // Builds the same kind of list for jslb = 0, which GetZDYJDataSource and GetSPSXMXJSFX
            // place in IN (...) for the je_cash and xj sums. An Id that also matches one of the
            // jsdm-based helpers is counted in both sums.
            DataTable dt = null;
            string strWhere = string.Empty;
            string strSql = "select Id from ipos_jsfs where jslb = 0";
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                dt = ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
            foreach (DataRow dr in dt.Rows)
            {
                strWhere = strWhere + ",'" + Convert.ToInt32(dr["Id"]) + "'";
            }
            if (string.IsNullOrEmpty(strWhere))
            {
                return strWhere = "'88'";
            }
            return strWhere.Substring(1, strWhere.Length - 1);
        }
        /// <summary>
        /// 获取礼券类型
        /// </summary>
        /// <returns></returns>
        public static string GetJsFsLQ()
        {
            // The jslb = 2 variant, whose list drives the lqje sums; it also falls back to '88'
            // when no row matches.
            DataTable dt = null;
            string strWhere = string.Empty;
            string strSql = "select Id from ipos_jsfs where jslb =2";
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                dt = ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
            foreach (DataRow dr in dt.Rows)
            {
                strWhere = strWhere + ",'" + Convert.ToInt32(dr["Id"]) + "'";
            }
            if (string.IsNullOrEmpty(strWhere))
            {
                return strWhere = "'88'";
            }
            return strWhere.Substring(1, strWhere.Length - 1);
        }
        /// <summary>
        /// 获取支付宝类型
        /// </summary>
        /// <returns></returns>
        public static string GetJsFsZfb()
        {
            // Matches by the code jsdm = '007' instead of by jslb, so the same row can also appear
            // in a jslb-based list. The result drives the zfbje sums.
            DataTable dt = null;
            string strWhere = string.Empty;
            string strSql = "select Id from ipos_jsfs where jsdm ='007'";
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                dt = ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
            foreach (DataRow dr in dt.Rows)
            {
                strWhere = strWhere + ",'" + Convert.ToInt32(dr["Id"]) + "'";
            }
            if (string.IsNullOrEmpty(strWhere))
            {
                return strWhere = "'88'";
            }
            return strWhere.Substring(1, strWhere.Length - 1);
        }
        /// <summary>
        /// 获取微信类型
        /// </summary>
        /// <returns></returns>
        public static string GetJsFsWx()
        {
            // The jsdm = '008' variant, whose list drives the wxje sums.
            DataTable dt = null;
            string strWhere = string.Empty;
            string strSql = "select Id from ipos_jsfs where jsdm ='008'";
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                dt = ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
            foreach (DataRow dr in dt.Rows)
            {
                strWhere = strWhere + ",'" + Convert.ToInt32(dr["Id"]) + "'";
            }
            if (string.IsNullOrEmpty(strWhere))
            {
                return strWhere = "'88'";
            }
            return strWhere.Substring(1, strWhere.Length - 1);
        }
        /// <summary>
        /// 获取储值类型
        /// </summary>
        /// <returns></returns>
        public static string GetJsFsBy1()
        {
            // The jsdm = '009' variant, whose list drives the by1je sums.
            DataTable dt = null;
            string strWhere = string.Empty;
            string strSql = "select Id from ipos_jsfs where jsdm ='009'";
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                dt = ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
            foreach (DataRow dr in dt.Rows)
            {
                strWhere = strWhere + ",'" + Convert.ToInt32(dr["Id"]) + "'";
            }
            if (string.IsNullOrEmpty(strWhere))
            {
                return strWhere = "'88'";
            }
            return strWhere.Substring(1, strWhere.Length - 1);
        }
        /// <summary>
        /// 获取点卡类型
        /// </summary>
        /// <returns></returns>
        public static string GetJsFsBy2()
        {
            // The jsdm = '010' variant, whose list drives the by2je sums.
            DataTable dt = null;
            string strWhere = string.Empty;
            string strSql = "select Id from ipos_jsfs where jsdm ='010'";
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                dt = ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
            foreach (DataRow dr in dt.Rows)
            {
                strWhere = strWhere + ",'" + Convert.ToInt32(dr["Id"]) + "'";
            }
            if (string.IsNullOrEmpty(strWhere))
            {
                return strWhere = "'88'";
            }
            return strWhere.Substring(1, strWhere.Length - 1);
        }
        /// <summary>
        /// 获取赊购类型
        /// </summary>
        /// <returns></returns>
        public static string GetJsFsBy3()
        {
            // The jsdm = '011' variant, whose list drives the by3je sums.
            DataTable dt = null;
            string strWhere = string.Empty;
            string strSql = "select Id from ipos_jsfs where jsdm ='011'";
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                dt = ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
            foreach (DataRow dr in dt.Rows)
            {
                strWhere = strWhere + ",'" + Convert.ToInt32(dr["Id"]) + "'";
            }
            if (string.IsNullOrEmpty(strWhere))
            {
                return strWhere = "'88'";
            }
            return strWhere.Substring(1, strWhere.Length - 1);
        }
        /// <summary>
        /// 获取其他类型
        /// </summary>
        /// <returns></returns>
        public static string GetJsFsQT()
        {
            // The result feeds the je_other and qtje sums.
            DataTable dt = null;
            string strWhere = string.Empty;
            // Takes rows outside both schemes: jslb not 0, 1 or 2, and jsdm not among the unquoted
            // numbers 007 to 011. Because those numbers are unquoted, MySQL compares jsdm
            // numerically, so codes such as '7' or '07' are excluded along with '007'. A row with
            // NULL jslb or NULL jsdm fails NOT IN and is left out.
            string strSql = "select Id from ipos_jsfs where jslb not in (0,1,2)  and jsdm not in(007,008,009,010,011)";
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                dt = ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
            foreach (DataRow dr in dt.Rows)
            {
                strWhere = strWhere + ",'" + Convert.ToInt32(dr["Id"]) + "'";
            }
            if (string.IsNullOrEmpty(strWhere))
            {
                return strWhere = "'88'";
            }
            return strWhere.Substring(1, strWhere.Length - 1);
        }

        /// <summary>
        /// 获取结算方式
        /// </summary>
        /// <returns></returns>
        public static DataTable dtJsFs(string sJsdm)
        {
            DataTable dt = null;
            // Returns full ipos_jsfs rows for one code bound as @jsdm, with a null code sent as an
            // empty string. ty != 1 also excludes rows whose ty is NULL, because NULL != 1 is not
            // true in SQL.
            string strSql = " select * from ipos_jsfs where ty !=1 and jsdm=@jsdm";
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                dt = ruleProvider.ConnectionObj.GetDataTable(strSql, new DbParameter[] { new MySqlParameter("@jsdm", sJsdm ?? string.Empty) });
            }
            return dt;
        }
        #endregion
        #region 自定义终端营业报表数据
        /// <summary>
        /// 取得终端营业报表数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetZDYJDataSource(string sZzRq, string sXhZzRq, string sZd, string sQbSp,string sSp,bool IsRj, string sXsjlWhere)
        {
            // sSql stays empty unless IsRj is true, in which case it holds a UNION ALL part
            // appended after the main query.
            string sSql = string.Empty;
            if (IsRj)
            {
                // Adds one row per zd_id from ipos_xsjlb rows that have rj = 1 and both xssl and
                // ltsl zero, filtered by sXsjlWhere (starting with AND). UNION ALL matches columns
                // by position, so this select must keep the main query's column count and order;
                // the column names come from the main query.
                sSql = " union all  select P.* from ( select 0 pm,'' as qydm,'' as qymc,'' as qybz,'' as zddm,''as zdmc,'' zdxz,sum(jl.xssl) as sl,round(sum(jl.bzje),2) as ckj,0.0 pjzk,0.00 dj,round(sum(jl.xsje),2) as je,0.00 xnje,0.00 as je_cash,0.00 as je_bankcark,0.00 as je_other,0.00 as lqje,0 xpsl,0.00 kdj,0.00 ldl,0.00 xse,0.00 rx,0.00 px,0.00 dpje,jl.zd_id,0.00 dpmj,0 ygrs,0.00 zfbje,0.00 wxje,0.00 by1je,0.00 by2je,0.00 by3je from ipos_xsjlb jl where 1=1 and jl.rj=1 " + sXsjlWhere + " and jl.xssl=0 and jl.ltsl=0 GROUP BY jl.zd_id ) P";
            }
            // For each of ipos_qtlsd, ipos_lsxhd and ipos_lsthd, a goods subquery grouped by zd_id
            // is inner joined to a payment subquery grouped by zd_id. A terminal missing either
            // side drops out of that branch. Payment columns sum je only where js_id is in the
            // matching GetJsFs list, and return branches are negated. The outer T sums the
            // branches, so 500 in receipts and -100 in returns give je 400. sSp narrows only goods
            // subqueries, so payment totals cover whole documents.
            string strSql = "SELECT 0 pm,'' as qydm,'' as qymc,'' as qybz,'' as zddm,''as zdmc,'' zdxz,sum(T.sl) as sl,round(sum(T.ckj),2) as ckj,0.0 pjzk,0.00 dj,round(sum(T.je),2) as je,round(sum(T.xnje),2) as xnje,round(sum(T.je_cash),2) as je_cash,round(sum(T.je_bankcard),2) as je_bankcard,round(sum(T.je_other),2) as je_other,round(sum(T.lqje),2) as lqje,0 xpsl,0.00 kdj,0.00 ldl,0.00 xse,0.00 rx,0.00 px,0.00 dpje,T.zd_id,0.00 dpmj,0 ygrs,round(sum(T.zfbje),2) as zfbje,round(sum(T.wxje),2) as wxje,round(sum(T.by1je),2) as by1je,round(sum(T.by2je),2) as by2je,round(sum(T.by3je),2) as by3je  from ( select a.*,sum(js.je_cash) as je_cash,sum(js.je_bankcard) as je_bankcard,sum(js.je_other) as je_other,sum(js.lqje) as lqje,sum(js.zfbje) as zfbje,sum(js.wxje) as wxje,sum(js.by1je) as by1je,sum(js.by2je) as by2je,sum(js.by3je) as by3je from( select m.zd_id, sum(mx.sl) as sl,round(sum(mx.je),2) as je,round(sum(mx.xnje),2) as xnje,sum(mx.ckj * mx.sl)as ckj from ipos_qtlsd m inner join ipos_qtlsdmx mx on mx.pid=m.Id  where mx.sp_id>0 and ifnull(m.gd,0)=0 and ifnull(m.zf,0)= 0  " + sZzRq + sZd + " " + sSp + "group by m.zd_id)a inner join( select m.zd_id,sum(case when js.js_id in (" + Bus_Rule_ReportQuerySource.GetJsFsXJ() + ") then js.je end) as je_cash,sum(case when js.js_id in (" + Bus_Rule_ReportQuerySource.GetJsFsYHK() + ") then js.je end) as je_bankcard,sum(case when js.js_id in (" + Bus_Rule_ReportQuerySource.GetJsFsQT() + ") then js.je end) as je_other,sum(case when js.js_id in (" + Bus_Rule_ReportQuerySource.GetJsFsLQ() + ") then js.je end) as lqje,sum(case when js.js_id in  (" + Bus_Rule_ReportQuerySource.GetJsFsZfb() + ") then js.je end) as zfbje,sum(case when js.js_id in  (" + Bus_Rule_ReportQuerySource.GetJsFsWx() + ") then js.je end) as wxje ,sum(case when js.js_id in  (" + Bus_Rule_ReportQuerySource.GetJsFsBy1() + ") then js.je end) as by1je,sum(case when js.js_id in  (" + Bus_Rule_ReportQuerySource.GetJsFsBy2() + ") then js.je end) as by2je,sum(case when js.js_id in  (" + Bus_Rule_ReportQuerySource.GetJsFsBy3() + ") then js.je end) as by3je from ipos_qtlsd m inner join ipos_qtlsdjs js on m.Id=js.pid where ifnull(m.gd,0)=0 and ifnull(m.zf,0)= 0 " + sZzRq + sZd + " group by m.zd_id) js on js.zd_id=a.zd_id group by a.zd_id union all select b.*,js.je_cash,js.je_bankcard,js.je_other,js.lqje,js.zfbje,js.wxje,js.by1je,js.by2je,js.by3je   from( select m.zd_id, sum(mx.sl) as sl,round(sum(mx.je),2) as je,0.00 as xnje,sum(mx.ckj * mx.sl) as ckj from ipos_lsxhd m inner join ipos_lsxhdmx mx on mx.pid=m.Id where m.zdfx=0 and mx.sp_id>0  " + sXhZzRq + sZd + " " + sSp + "group by m.zd_id)b inner join(select m.zd_id,sum(case when js.js_id in (" + Bus_Rule_ReportQuerySource.GetJsFsXJ() + ") then js.je end) as je_cash,sum(case when js.js_id in (" + Bus_Rule_ReportQuerySource.GetJsFsYHK() + ")then js.je end) as je_bankcard,sum(case when js.js_id in (" + Bus_Rule_ReportQuerySource.GetJsFsQT() + ") then js.je end) as je_other,sum(case when js.js_id in (" + Bus_Rule_ReportQuerySource.GetJsFsLQ() + ") then js.je end) as lqje,sum(case when js.js_id in  (" + Bus_Rule_ReportQuerySource.GetJsFsZfb() + ") then js.je end) as zfbje,sum(case when js.js_id in  (" + Bus_Rule_ReportQuerySource.GetJsFsWx() + ") then js.je end) as wxje ,sum(case when js.js_id in  (" + Bus_Rule_ReportQuerySource.GetJsFsBy1() + ") then js.je end) as by1je,sum(case when js.js_id in  (" + Bus_Rule_ReportQuerySource.GetJsFsBy2() + ") then js.je end) as by2je,sum(case when js.js_id in  (" + Bus_Rule_ReportQuerySource.GetJsFsBy3() + ") then js.je end) as by3je from ipos_lsxhd m inner join ipos_lsxhdjs js on m.Id=js.pid where m.zdfx=0   " + sXhZzRq + sZd + " group by m.zd_id ) js on js.zd_id=b.zd_id group by b.zd_id union all select c.*,js.je_cash,js.je_bankcard,js.je_other,js.lqje,js.zfbje,js.wxje,js.by1je,js.by2je,js.by3je from( select m.zd_id, -sum(mx.sl) as sl,-round(sum(mx.je),2) as je,0.00 as xnje,sum(-1 * mx.ckj * mx.sl) as ckj from ipos_lsthd m inner join ipos_lsthdmx mx on mx.pid=m.Id where m.zdfx=0 and mx.sp_id>0 " + sXhZzRq + sZd + " " + sSp + " group by m.zd_id) c inner join( select m.zd_id,-sum(case when js.js_id in  (" + Bus_Rule_ReportQuerySource.GetJsFsXJ() + ") then js.je end) as je_cash,-sum(case when js.js_id in  (" + Bus_Rule_ReportQuerySource.GetJsFsYHK() + ") then js.je end) as je_bankcard,-sum(case when js.js_id in (" + Bus_Rule_ReportQuerySource.GetJsFsQT() + ") then js.je end) as je_other,sum(case when js.js_id in (" + Bus_Rule_ReportQuerySource.GetJsFsLQ() + ") then js.je end) as lqje,-sum(case when js.js_id in  (" + Bus_Rule_ReportQuerySource.GetJsFsZfb() + ") then js.je end) as zfbje,-sum(case when js.js_id in  (" + Bus_Rule_ReportQuerySource.GetJsFsWx() + ") then js.je end) as wxje ,-sum(case when js.js_id in  (" + Bus_Rule_ReportQuerySource.GetJsFsBy1() + ") then js.je end) as by1je,-sum(case when js.js_id in  (" + Bus_Rule_ReportQuerySource.GetJsFsBy2() + ") then js.je end) as by2je,-sum(case when js.js_id in  (" + Bus_Rule_ReportQuerySource.GetJsFsBy3() + ") then js.je end) as by3je from ipos_lsthd m inner join ipos_lsthdjs js on m.Id=js.pid where m.zdfx=0  " + sXhZzRq + sZd + " group by m.zd_id )js on js.zd_id=c.zd_id group by c.zd_id) T group by T.zd_id " + sSql+" ";

            // sZzRq applies to ipos_qtlsd, sXhZzRq to ipos_lsxhd and ipos_lsthd, and sZd to all
            // six subqueries; each follows existing conditions and starts with AND. Building the
            // text runs nine GetJsFs lookups per branch, 27 queries before the report itself.
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }   
        }
        /// <summary>
        /// 获取终端客户信息
        /// </summary>
        /// <returns></returns>
        public static DataTable GetZdKehu(string sZdid, string sRqWhere)
        {
            DataTable dtResult = null;
            // Sums yxxp and yxsl for one terminal from ipos_zdyjb_day. The terminal id is bound as
            // @zdid, while sRqWhere is appended as text and starts with AND. An aggregate without
            // GROUP BY always yields one row, so limit 1 changes nothing. When no day rows match,
            // both sums are NULL.
            string strSql = "select sum(yxxp) as yxxp ,sum(yxsl) as yxsl from ipos_zdyjb_day where zd_id=@zdid " + sRqWhere + " limit 1";
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                dtResult = ruleProvider.ConnectionObj.GetDataByTableNoPrimaryKey(strSql, new DbParameter[] { new MySqlParameter("@zdid", sZdid ?? string.Empty) });
            }
            return dtResult;
        }
        /// <summary>
        /// 获取单据数
        /// </summary>
        /// <returns></returns>
        public static DataTable GetQtlsdXPS(string sZdid, string sRqWhere, string sSpWhere, string sQbSp)
        {
            DataTable dtResult = null;
            // Counts receipts rather than lines. The join to ipos_qtlsdmx repeats a receipt once
            // per line, and count(distinct m.djbh) collapses the repeats, so a receipt with three
            // lines counts once. sRqWhere and sSpWhere follow the fixed conditions and start with
            // AND.
            string strSql = " select count(distinct m.djbh) as xpsl from ipos_qtlsd m inner join ipos_qtlsdmx mx on mx.pid=m.Id   where mx.sp_id>0 and ifnull(m.gd,0)=0 and ifnull(m.zf,0)= 0 " + sRqWhere + " " + sSpWhere + " and m.zd_id=@zdid ";
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                dtResult = ruleProvider.ConnectionObj.GetDataByTableNoPrimaryKey(strSql, new DbParameter[] { new MySqlParameter("@zdid", sZdid ?? string.Empty) });
            }
            return dtResult;
        }
        /// <summary>
        /// 获取终端客户信息
        /// </summary>
        /// <returns></returns>
        public static DataTable GetZdKehu()
        {
            DataTable dtResult = null;
            // Returns every com_base_kehu row without a filter, with dpmj and ygrs alongside the
            // code and name.
            string strSql = "select Id,dpmj,ygrs,khdm,khmc from com_base_kehu";
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                dtResult = ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
            return dtResult;
        }
        /// <summary>
        /// 获取店员id
        /// </summary>
        /// <returns></returns>
        public static DataTable GetDianYuan()
        {
            DataTable dtResult = null;
            // Returns Id, dydm and dymc for every ipos_dianyuan row.
            string strSql = "select Id,dydm,dymc from  ipos_dianyuan";
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                dtResult = ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
            return dtResult;
        }
        /// <summary>
        /// 获取停用客户id
        /// </summary>
        /// <returns></returns>
        public static DataTable GetZdKehuTy()
        {
            DataTable dtResult = null;
            // Returns only rows with ycty = 1; NULL or other values are excluded.
            string strSql = "select Id from com_base_kehu where ycty = 1";
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                dtResult = ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
            return dtResult;
        }
        /// <summary>
        /// 获取镜片单
        /// </summary>
        /// <param name="iZdId">终端id</param>
        /// <returns></returns>
        public static object GetZdJbb(int iZdId)
        {
            // iZdId is an int, so concatenation puts a plain number into the text. ifnull makes
            // tyrq 0 instead of NULL for a matching row with no date. The value comes back from
            // ExecuteScalar as an object.
            string strSql = "select ifnull(tyrq,0) tyrq,jmd from ipos_zdjbb where pid ="+iZdId;
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.ExecuteScalar(strSql);
            }
        }
        /// <summary>
        /// 判断镜片单是否启用镜片登记模式
        /// </summary>
        /// <param name="iZdId"></param>
        /// <returns></returns>
        public static object GetZdJbbJmd(int iZdId)
        {
            // ifnull turns a NULL jmd into 0 for a matching row. The match is on pid, taken from
            // iZdId.
            string strSql = "select ifnull(jmd,0) jmd from ipos_zdjbb where pid =" + iZdId;
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.ExecuteScalar(strSql);

            }
        }
        /// <summary>
        /// 自定义查询报表用处理终端营业情况数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetKeHuQuYu(string sKhWhere)
        {
            // Returns one row per customer with yc = 1, ty = 0 and qy = 1, narrowed by sKhWhere
            // (starting with AND). The left join keeps customers without a region, with NULL qydm
            // and qymc. All sales figures are constants. Names such as pm, zddm, zdmc, je_cash,
            // zd_id, dpmj, ygrs and qybz also appear in the columns of GetZDYJDataSource.
            string strSql = "SELECT  0 pm,qy.qydm,qy.qymc,kh.khdm as zddm,kh.khmc as zdmc,'' zdxz,0 as sl,0.00 as ckj,0.0 pjzk,0.00 dj,0.00 as je,0.00 as je_cash,0.00 as je_bankcard,0.00 as je_other,0 xpsl,0.00 kdj,0.00 ldl,0.00 xse,0.00 rx,0.00 px,0.00 dpje,kh.Id as zd_id,0.00 dpmj,0 ygrs,qy.bz qybz FROM com_base_kehu kh left join com_base_quyu qy on kh.qy_id = qy.Id where kh.yc=1 and kh.ty = 0 and kh.qy = 1  " + sKhWhere + "";
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }
        /// <summary>
        /// 获取客户区域
        /// </summary>
        /// <param name="sKhWhere"></param>
        /// <returns></returns>
        public static DataTable GetKeHuQuY(string sKhWhere)
        {
            // Uses the same customer filter as GetKeHuQuYu and returns only ids, customer codes
            // and names, and region codes and names.
            string strSql = "SELECT kh.Id as zd_id,kh.khdm,kh.khmc,qy.qydm,qy.qymc FROM com_base_kehu kh left join com_base_quyu qy on kh.qy_id = qy.Id where kh.yc=1 and kh.ty = 0 and kh.qy = 1 ";
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }        
        #endregion

        #region 店员业绩报表数据
        /// <summary>
        /// 取得店员业绩报表数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetSHOPYJDataSource(string sWhere)
        {
            // The first branch groups ipos_qtlsd receipts (gd and zf zero) by zd_id and
            // ifnull(yj.dgy_id, m.dgy_id), so a performance row without its own guide counts for
            // the receipt's guide. Its xpsl counts distinct yj.pid, one per receipt. The second
            // branch takes receipts with a non-empty vpdm and sums yj.je into vpxfje by yj.dgy_id.
            // The outer query adds both, so a guide with 800 in sales, 300 of it on member
            // receipts, gets je 800 and vpxfje 300. sWhere starts with AND.
            string strSql = "select 0 pm,'' as zddm,''as zdmc,'' dydm,'' dymc,sum(tmp.sl) as sl,sum(tmp.je) as je, 0.00 bzj, sum(tmp.xnje) as xnje, 0.00 zk,round(sum(tmp.vpxfje),2) as vpxfje,round(sum(tmp.xpsl),2) as xpsl,0.00 dj,0.00 kdj,0.00 ldl,0 vpcnt,tmp.zd_id,tmp.dgy_id,round(sum(tmp.bzje),2) as bzje,round(sum(tmp.yxsl),2) as yxsl,sum(tmp.xpyx) as yxxp from  (select m.zd_id,ifnull(yj.dgy_id,m.dgy_id) as dgy_id,round(sum(yj.sl),2) as sl,round(sum(yj.je),2) as je,round(sum(yj.bzje),2) as bzje, 0.00 as xnje,count(distinct(yj.pid)) as xpsl,0 as vpxfje,sum(yj.yxsl) as yxsl,sum(m.xpyx) as xpyx from ipos_qtlsd m  INNER JOIN ipos_qtlsdyj yj on yj.pid=m.Id where ifnull(m.gd,0)=0 and ifnull(m.zf,0)=0 " + sWhere + "  group by  m.zd_id,ifnull(yj.dgy_id,m.dgy_id) union all select m.zd_id,yj.dgy_id,0 as sl,0.00 as je,0.00 as bzje,0.00 as xnje,0 as xpsl,sum(yj.je) as vpxfje,sum(yj.yxsl) as yxsl,sum(m.xpyx) as xpyx from ipos_qtlsdyj yj inner join ipos_qtlsd m on m.Id=yj.pid where length(m.vpdm)>0 " + sWhere + " group by yj.dgy_id) tmp  group by tmp.zd_id,tmp.dgy_id";

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }
        /// <summary>
        /// 获取单据的票数
        /// </summary>
        /// <returns></returns>
        public static DataTable GetSHOPPjXp(string sDgyid, string sZdid, string sQsRq, string sZzRq, string sZd)
        {
            // Returns m.Id once per matching ipos_qtlsdyj row, not once per receipt, so a receipt
            // with two performance rows for the guide appears twice. The guide and terminal ids
            // are parameters. sQsRq, sZzRq and sZd are text fragments that start with AND.
            string sSql = " select m.Id from ipos_qtlsd m  INNER JOIN ipos_qtlsdyj yj on yj.pid=m.Id where yj.dgy_id=@dgyid and ifnull(m.gd,0)=0 and ifnull(m.zf,0)=0  and m.zd_id = @zdid " + sQsRq + sZzRq + " " + sZd;
            DbParameter[] parameters = new DbParameter[]
            {
                new MySqlParameter("@dgyid", sDgyid ?? string.Empty),
                new MySqlParameter("@zdid", sZdid ?? string.Empty)
            };
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(sSql, parameters);
            }
        }
        /// <summary>
        /// 根据导员获取业绩数
        /// </summary>
        /// <param name="iZdId"></param>
        /// <returns></returns>
        public static object GetDyYj(int iZdId)
        {
            // Counts ipos_qtlsdyj rows whose pid equals iZdId; the int is quoted and MySQL
            // converts it back for the comparison.
            string strSql = "select count(Id) from ipos_qtlsdyj where pid ='" + iZdId + "'";
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.ExecuteScalar(strSql);

            }
        }
        /// <summary>
        /// 获取会员数
        /// </summary>
        /// <param name="sDyid"></param>
        /// <param name="sCzsjStart"></param>
        /// <param name="sCzsjEnd"></param>
        /// <returns></returns>
        public static int GetVplszCount(string sDyid, string sCzsjStart, string sCzsjEnd)
        {
            // Counts one staff id's ipos_vplsz rows whose czmc is the fixed text 开卡, with
            // sCzsjStart and sCzsjEnd appended as AND conditions. COUNT(*) without GROUP BY
            // returns exactly one row, so Rows[0][0] is present, and Convert.ToInt32 narrows the
            // count.
            string sSql = " SELECT COUNT(*) FROM ipos_vplsz WHERE dy_id = @dyid AND czmc = '开卡' " + sCzsjStart + " " + sCzsjEnd;
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                DataTable dt = ruleProvider.ConnectionObj.GetDataTable(sSql, new DbParameter[] { new MySqlParameter("@dyid", sDyid ?? string.Empty) });
                return Convert.ToInt32(dt.Rows[0][0]);
            }
        }
        #endregion

        #region Rj考核专区->门店销售日期显示报表 KH_ZDXSRQXS_TREE
        /// <summary>
        ///获取报表Rx门店销售日期显示数据 
        /// </summary>
        /// <returns></returns>
        public static DataTable GetZdShopRxsZdDataSource(string sWhere, string sWhere1, string sQBSP)
        {
            // Builds per-terminal totals from three sources, with returns negated. Receipts need
            // gd and zf zero and are filtered by sWhere1. Confirmed ipos_lsxhd and ipos_lsthd
            // documents need qr = 1 and are filtered by sWhere. For example, 300 sold and 50
            // returned give zje 300 - 50 = 250, rounded to two places. sQBSP sits after each join
            // and before its WHERE, so it must be join text. The blank qymc, zddm, zdmc and zdxz
            // columns are constants.
            string strSql = "  SELECT '' qymc,'' zddm, '' zdmc,'' zdxz,round(SUM(tmp.xsje),2) as zje,SUM(tmp.xssl) as zsl,tmp.zd_id FROM ( select sum(mx.je) as xsje,sum(mx.sl) as xssl,m.zd_id,mx.sp_id from ipos_qtlsdmx mx inner join ipos_qtlsd m on mx.pid = m.Id " + sQBSP + " where m.gd=0 and m.zf=0 and mx.sp_id>0 " + sWhere1 + " group by m.zd_id union ALL select sum(mx.je) as xsje,sum(mx.sl) as xssl,m.zd_id,mx.sp_id from ipos_lsxhd m inner join ipos_lsxhdmx mx on mx.pid = m.Id " + sQBSP + " where m.zdfx =0 and m.qr = 1 " + sWhere + " group by m.zd_id union ALL select -sum(mx.je) as xsje,-sum(mx.sl) as xssl,m.zd_id,mx.sp_id from ipos_lsthd m inner join ipos_lsthdmx mx on mx.pid = m.Id " + sQBSP + " where m.zdfx =0 and m.qr = 1 " + sWhere + " group by m.zd_id) AS tmp group by tmp.zd_id";

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }

        /// <summary>
        /// 获取报表Rx门店销售日期显示日期
        /// </summary>
        /// <returns></returns>
        public static DataTable GetZdShopRxsRqDataSource(string sWhere)
        {
            // Uses the same three sources but totals per date field instead of per terminal:
            // receipts group on yyrq and the other documents on rq. Grouping is on the raw stored
            // values, so only equal stored values share a row.
            string strSql = " SELECT round(SUM(tmp.xsje),2) as xsje,SUM(tmp.xssl) as xssl,tmp.rq as rq  FROM( select sum(mx.je) as xsje,sum(mx.sl) as xssl,m.yyrq as rq from ipos_qtlsdmx mx inner join ipos_qtlsd m on mx.pid = m.Id  where m.gd=0 and m.zf=0 and mx.sp_id>0 " + sWhere + " group by m.yyrq  union ALL select sum(mx.je) as xsje,sum(mx.sl) as xssl,m.rq from ipos_lsxhd m inner join ipos_lsxhdmx mx on mx.pid = m.Id where  m.zdfx =0 and m.qr = 1 " + sWhere + " group by m.rq union ALL select -sum(mx.je) as xsje,-sum(mx.sl) as xssl,m.rq from ipos_lsthd m inner join ipos_lsthdmx mx on mx.pid = m.Id  where  m.zdfx =0 and m.qr = 1 " + sWhere + " group by m.rq) AS tmp group by tmp.rq";

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }

        /// <summary>
        /// 获取报表Rx门店销售子表数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetZdShopRxsZdRqDataSoure(string sWhere, string sWhere1, int sZd_id)
        {
            // Returns one terminal's totals by date from the same sources. sZd_id is an int
            // written in quotes into all three branches; sWhere1 filters receipts and sWhere the
            // other two. The outer query formats the grouped rq as year-month-day with
            // FROM_UNIXTIME.
            string strSql = " SELECT SUM(tmp.xsje) as xsje,SUM(tmp.xssl) as xssl,tmp.zd_id,FROM_UNIXTIME(tmp.rq,'%Y-%m-%d') rq  FROM ( select sum(mx.je) as xsje,sum(mx.sl) as xssl,m.zd_id,m.yyrq as rq,mx.sp_id from ipos_qtlsdmx mx inner join ipos_qtlsd m on mx.pid = m.Id where  m.gd=0 and m.zf=0 and mx.sp_id>0 " + sWhere1 + "  AND m.zd_id = '" + sZd_id + "' group by m.yyrq  union ALL select sum(mx.je) as xsje,sum(mx.sl) as xssl,m.zd_id,m.rq,mx.sp_id  from ipos_lsxhd m inner join ipos_lsxhdmx mx on mx.pid = m.Id  where  m.zdfx =0 and m.qr = 1 " + sWhere + " AND m.zd_id = '" + sZd_id + "' group by m.rq  union ALL select -sum(mx.je) as xsje,-sum(mx.sl) as xssl,m.zd_id,m.rq,mx.sp_id from ipos_lsthd m inner join ipos_lsthdmx mx on mx.pid = m.Id where m.zdfx =0 and m.qr = 1 " + sWhere + " AND m.zd_id = '" + sZd_id + "' group by m.rq) AS tmp group by tmp.rq";

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }
        #endregion

        #region 实时进销存报表
        /// <summary>
        /// 获取当期数数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetShopRlszQZMDataSoure(string sWhere,string sQBSP)
        {
            // Nine UNION ALL branches over the tj tables, each limited to qr = 1 and tagged with
            // djlx, return signed sums of sl and je per zd_id and qrrq. Outflows such as retail
            // sales and outgoing transfers are negated, and inflows stay positive. ipos_qtlsdtj
            // appears twice, split by sl >= 0 and sl < 0. The outer query formats qrrq as a date
            // and adds zero columns for each movement type. sQBSP follows each table name
            // directly, in the second branch without a space, so it must begin with a space.
            string strSql = " select 0 no1,'' zddm,'' zdmc,FROM_UNIXTIME(T.qrrq,'%Y-%m-%d') as rq,0 phrksl,0.00 phrkje,0 phcksl,0.00 phckje,0 hdrksl,0.00 hdrkje,0 hdcksl,0.00 hdckje,0 lsxhsl,0.00 lsxhje,0 lsthsl,0.00 lsthje,0 tzdsl,0.00 tzdje,qmsl,qmje,T.sl,T.je,T.org_id,T.zd_id,T.djlx from ( SELECT  'lsxh' as djlx ,org_id as org_id,zd_id as zd_id ,-sum(sl) as sl ,-sum(je) as je,sp_id as sp_id ,qrrq, sl as qmsl, je as qmje FROM ipos_qtlsdtj "+sQBSP+" WHERE sp_id > 0   and sl >= 0  and  qr = 1 " + sWhere + " group by zd_id, qrrq  UNION ALL SELECT  'lsth' as djlx ,  org_id as org_id ,  zd_id as zd_id ,  -sum(sl) as sl ,  -sum(je) as je ,  sp_id as sp_id ,  qrrq, sl as qmsl, je as qmje FROM ipos_qtlsdtj" + sQBSP + " WHERE sp_id > 0   and sl < 0  and  qr = 1  " + sWhere + " group by zd_id, qrrq  UNION ALL SELECT  'phck' as djlx ,  org_id as org_id ,  zd_id as zd_id ,  -sum(sl) as sl ,  -sum(je) as je ,  sp_id as sp_id ,qrrq, sl as qmsl, je as qmje FROM ipos_zdthdtj " + sQBSP + " WHERE djlx = 0  and  qr = 1 " + sWhere + " group by zd_id, qrrq UNION ALL SELECT  'hdck' as djlx ,  org_id as org_id ,  zd_id as zd_id ,  -sum(sl) as sl ,  -sum(je) as je ,  sp_id as sp_id ,qrrq, sl as qmsl, je as qmje FROM ipos_zdthdtj " + sQBSP + " WHERE djlx = '1'  and  qr = 1 " + sWhere + " group by zd_id, qrrq UNION ALL SELECT  'phrk' as djlx ,  org_id as org_id ,  zd_id as zd_id ,  sum(sl) as sl ,  sum(je) as je ,  sp_id as sp_id ,qrrq, sl as qmsl, je as qmje FROM ipos_zdjhdtj " + sQBSP + " WHERE djlx = 0  and  qr = 1  " + sWhere + " group by zd_id, qrrq UNION ALL SELECT  'hdrk' as djlx ,  org_id as org_id ,  zd_id as zd_id ,  sum(sl) as sl ,  sum(je) as je ,  sp_id as sp_id ,qrrq, sl as qmsl, je as qmje FROM ipos_zdjhdtj " + sQBSP + " WHERE djlx = 1  and  qr = 1  " + sWhere + " group by zd_id, qrrq  UNION ALL SELECT  'lsxh' as djlx ,  org_id as org_id ,  zd_id as zd_id ,  -sum(sl) as sl ,  -sum(je) as je ,  sp_id as sp_id ,qrrq, sl as qmsl, je as qmje FROM ipos_lsxhdtj " + sQBSP + " WHERE qr = 1  " + sWhere + " group by zd_id, qrrq UNION ALL SELECT  'lsth' as djlx ,  org_id as org_id ,  zd_id as zd_id ,  sum(sl) as sl ,  sum(je) as je ,  sp_id as sp_id ,qrrq, sl as qmsl, je as qmje FROM ipos_lsthdtj " + sQBSP + " WHERE qr = 1  " + sWhere + " group by zd_id, qrrq UNION ALL  SELECT  'tzd' as djlx ,  org_id as org_id ,  zd_id as zd_id ,  sum(sl) as sl ,  sum(je) as je ,  sp_id as sp_id ,qrrq, sl as qmsl, je as qmje FROM ipos_zdtzdtj " + sQBSP + " WHERE  qr = 1 " + sWhere + " group by zd_id, qrrq) T";

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }
        /// <summary>
        /// 获取期初数数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetShopRlszQCDataSoure(string sWhere)
        {
            // Opening figures from the same nine qr = 1 sources, ungrouped inside and summed by
            // djlx and zd_id outside. Both lsxh branches fall into one lsxh group and both lsth
            // branches into one lsth group. Each branch applies its own sign; the tzd branch keeps
            // it, so an adjustment of +3 adds 3. sWhere follows fixed conditions and starts with
            // AND.
            string strSql = " select djlx,org_id,zd_id,sum(sl) sl,sum(je) je  from ( SELECT  'lsxh' as djlx ,  org_id as org_id ,  zd_id as zd_id ,  -sl as sl ,  -je as je FROM  ipos_qtlsdtj  WHERE sp_id > 0   and sl >= 0  and  qr = 1 " + sWhere + " UNION ALL SELECT  'lsth' as djlx ,  org_id as org_id ,  zd_id as zd_id ,  sl as sl ,  je as je FROM  ipos_qtlsdtj WHERE sp_id > 0   and sl < 0  and  qr = 1  " + sWhere + " UNION ALL SELECT  'phck' as djlx ,  org_id as org_id ,  zd_id as zd_id ,  -sl as sl ,  -je as je FROM ipos_zdthdtj WHERE djlx = 0  and  qr = 1  " + sWhere + " UNION ALL SELECT  'hdck' as djlx ,  org_id as org_id ,  zd_id as zd_id ,  -sl as sl ,  -je as je FROM ipos_zdthdtj WHERE djlx = '1'  and  qr = 1   " + sWhere + " UNION ALL SELECT  'phrk' as djlx ,  org_id as org_id ,  zd_id as zd_id ,  -sl as sl ,  -je as je FROM ipos_zdjhdtj  WHERE djlx = 0  and  qr = 1   " + sWhere + "  UNION ALL SELECT  'hdrk' as djlx ,  org_id as org_id ,  zd_id as zd_id ,  -sl as sl ,  -je as je FROM ipos_zdjhdtj WHERE djlx = 1  and  qr = 1  " + sWhere + "  UNION ALL SELECT  'lsxh' as djlx ,  org_id as org_id ,  zd_id as zd_id ,  -sl as sl ,  -je as je FROM ipos_lsxhdtj WHERE qr = 1 " + sWhere + "  UNION ALL SELECT  'lsth' as djlx ,  org_id as org_id ,  zd_id as zd_id ,  -sl as sl ,  -je as je  FROM ipos_lsthdtj WHERE qr = 1 " + sWhere + "  UNION ALL  SELECT  'tzd' as djlx ,  org_id as org_id ,  zd_id as zd_id ,  sl as sl ,  je as je FROM ipos_zdtzdtj WHERE qr = 1  " + sWhere + " ) T group by djlx,zd_id";

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }
        #endregion

        #region 实时进销存世界图排序
        /// <summary>
        /// 取得实时进销存世界图排序数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetShoplszSjDataSoure(int iBeginTime, string sWhere, string sWhere1, string sQrrq, string sPHTYCWhere, string sZdXTHWhere, string sKcTzWhere, string sColor, string sGG1, string sSize, string sGG2, string sGroupColor, string sGroupSize)
        {
            // Builds a movement ledger from nine document-line branches, each labelled by djmc,
            // with a source tag djlx and a direction fx of 1 or -1. Inbound lines keep sl and je
            // and outbound lines are negated; receipt lines with sl < 0 become positive returns,
            // so -1 turns into +1. sQrrq is an SQL expression used as qrrq in the four transfer
            // branches. Receipts use ifnull(m.yyrq, m.rq) and other documents m.rq. The outer
            // query groups by document and product, and T.id keeps documents sharing a djbh apart.
            string strSql = " SELECT 0 xh,FROM_UNIXTIME(T.rq,'%Y-%m-%d') rq1,T.djbh,kh.khdm,kh.khmc,FROM_UNIXTIME(T.qrrq,'%Y-%m-%d') ywrq,T.djmc,T.bz,sp.spdm,sp.spmc " + sColor + sSize + " ,0 rksl,0.00 rkje,0 cksl,0.00 ckje,0 kcsl,0.00 kcje,T.rq,T.qrrq,T.djlx,T.zd_id,sum(T.sl) sl,sum(T.je) je,T.sp_id,T.fx,T.id FROM( SELECT '配货入库' as djmc,m.id,'zdjhd' as djlx,m.qrrq as rq, m.bz as bz, m.zd_id,mx.sl as sl,mx.je as je,mx.sp_id as sp_id,mx.gg1_id as gg1_id,mx.gg2_id as gg2_id,mx.gg3_id as gg3_id,m.kw_id as kw_id,1 as fx,m.djbh as djbh, " + sQrrq + "  as qrrq from ipos_zdjhd m  inner join ipos_zdjhdmx mx on mx.dj_id=m.Id where (ifnull(m.djlx,0) <> 1)" + sWhere + sPHTYCWhere + " UNION ALL SELECT '配退出库' as djmc,m.id,'zdtcd' as djlx,m.rq as rq, m.bz as bz, m.zd_id,-(mx.sl) as sl,-(mx.je) as je,mx.sp_id as sp_id,mx.gg1_id as gg1_id,mx.gg2_id as gg2_id,mx.gg3_id as gg3_id,m.kw_id as kw_id,-1 as fx,m.djbh as djbh, " + sQrrq + "  as qrrq from ipos_zdthd m inner join ipos_zdthdmx mx on mx.dj_id=m.Id where (ifnull(m.djlx,0) <> 1) AND (ifnull(m.zf,0) = 0) " + sWhere + sPHTYCWhere + " UNION ALL SELECT '横调入库' as djmc,m.id,'zdjhd' as djlx,m.rq as rq, m.bz as bz, m.zd_id,mx.sl as sl,mx.je as je,mx.sp_id as sp_id,mx.gg1_id as gg1_id,mx.gg2_id as gg2_id,mx.gg3_id as gg3_id,m.kw_id as kw_id,1 as fx,m.djbh as djbh, " + sQrrq + "  as qrrq from ipos_zdjhd m  inner join ipos_zdjhdmx mx on mx.dj_id=m.Id where (m.djlx = 1)  " + sWhere + sPHTYCWhere + " UNION ALL SELECT '横调出库' as djmc,m.id,'zdtcd' as djlx,m.rq as rq, m.bz as bz, m.zd_id,-(mx.sl) as sl,-(mx.je) as je,mx.sp_id as sp_id,mx.gg1_id as gg1_id,mx.gg2_id as gg2_id,mx.gg3_id as gg3_id,m.kw_id as kw_id,-1 as fx,m.djbh as djbh, " + sQrrq + "  AS qrrq from ipos_zdthd m inner join ipos_zdthdmx mx on mx.dj_id=m.Id where (m.djlx = 1) " + sWhere + sPHTYCWhere + " UNION ALL SELECT '零售销货' as djmc,m.id,'qtxpd' as djlx,ifnull(m.zdrq,m.yyrq) as rq, m.bz as bz, m.zd_id,-(mx.sl) as sl,-(mx.je) as je,mx.sp_id as sp_id,mx.gg1_id as gg1_id,mx.gg2_id as gg2_id,mx.gg3_id as gg3_id,mx.kw_id as kw_id,-1 as fx,m.djbh as djbh,ifnull(m.yyrq,m.rq) AS qrrq from ipos_qtlsd m inner join ipos_qtlsdmx mx on mx.pid=m.Id where (ifnull(m.gd,0) = 0) AND (ifnull(m.zf,0) = 0) AND (mx.sl >= 0) AND (mx.sp_id>0) " + sWhere1 + " " + sZdXTHWhere + " UNION ALL SELECT '零售退货' as djmc,m.id,'qtxpd' as djlx,ifnull(m.zdrq,m.yyrq) as rq, m.bz as bz, m.zd_id,-(mx.sl) as sl,-(mx.je) as je,mx.sp_id as sp_id,mx.gg1_id as gg1_id,mx.gg2_id as gg2_id,mx.gg3_id as gg3_id,mx.kw_id as kw_id,1 as fx,m.djbh as djbh,ifnull(m.yyrq,m.rq) AS qrrq from ipos_qtlsd m inner join ipos_qtlsdmx mx on mx.pid=m.Id where (ifnull(m.gd,0) = 0) AND (ifnull(m.zf,0) = 0) AND (mx.sl < 0) AND (mx.sp_id>0) " + sWhere1 + sZdXTHWhere + " UNION ALL SELECT '零售销货' as djmc,m.id,'lsxhd' as djlx,m.rq as rq, m.bz as bz, m.zd_id,-(mx.sl) as sl,-(mx.je) as je,mx.sp_id as sp_id,mx.gg1_id as gg1_id,mx.gg2_id as gg2_id,mx.gg3_id as gg3_id,m.kw_id as kw_id,-1 as fx,m.djbh as djbh,m.rq AS qrrq from ipos_lsxhd m inner join ipos_lsxhdmx mx on  mx.pid= m.Id where (m.zdfx = 0) " + sWhere + " " + sKcTzWhere + " UNION ALL SELECT '零售退货' as djmc,m.id,'lsthd' as djlx,m.rq as rq, m.bz as bz, m.zd_id,mx.sl as sl,mx.je as je,mx.sp_id as sp_id,mx.gg1_id as gg1_id,mx.gg2_id as gg2_id,mx.gg3_id as gg3_id,m.kw_id as kw_id,1 as fx,m.djbh as djbh,m.rq AS qrrq from ipos_lsthd m inner join  ipos_lsthdmx mx on mx.pid=m.Id where (m.zdfx = 0)  " + sWhere + sKcTzWhere + " UNION ALL SELECT '库存调整' as djmc,m.id,'zdtzd' as djlx,m.rq as rq, m.bz as bz, m.zd_id,mx.sl as sl,mx.je as je,mx.sp_id as sp_id,mx.gg1_id as gg1_id,mx.gg2_id as gg2_id,mx.gg3_id as gg3_id,m.kw_id as kw_id,1 as fx,m.djbh as djbh,m.rq AS qrrq from ipos_zdtzd m inner join ipos_zdtzdmx mx on mx.dj_id =m.Id where 1 = 1  " + sWhere + " " + sKcTzWhere + ")T  inner join  com_base_kehu kh on kh.Id =T.zd_id inner join com_base_shangpin sp on sp.Id=T.sp_id" + sGG1 + sGG2 + "  group by T.rq,T.djbh,kh.khdm,kh.khmc,T.qrrq,T.djmc,T.bz,sp.spdm,sp.spmc" + sGroupColor + sGroupSize + ",T.djlx,T.zd_id,T.sp_id,T.fx,T.id";

            // sWhere filters the transfer, ipos_lsxhd, ipos_lsthd and adjustment branches, and
            // sPHTYCWhere adds to the four transfer branches. sWhere1 with sZdXTHWhere filters the
            // receipt branches, and sKcTzWhere the ipos_lsxhd, ipos_lsthd and adjustment branches;
            // all start with AND. sColor and sSize extend the select, sGG1 and sGG2 add joins
            // after the product join, and sGroupColor and sGroupSize extend the group by.
            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }
        #endregion

        #region Rj考核专区盘点分析
        /// <summary>
        /// 取得ph盘点分析报表数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetPdSjFxDataSource(string sWhere, string sQBSP,string sGColor,string sSColor,string sGSize,string sSSize)
        {
            // Reports stocktake results by joining ipos_zdpdd headers to their lines. It sums
            // counted sl as 实际库存, sl_1 as 账面库存 and sl_2 as 盈亏数, with 标准金额 = sum(sl*ckj), so 4
            // counted at 99 give 396. The task ipos_pdrwd is left joined, so a stocktake without a
            // task still appears with an empty 任务单号. Inner joins to ipos_kuwei and the customer
            // drop lines whose ids match nothing. sSColor and sSSize extend the select, sGColor
            // and sGSize the group by, and sWhere follows WHERE 1=1.
            string strSql = " SELECT 0 参考价, 0.00 参考金额,kw.kwdm '库位代码',kw.kwmc '库位名称',lb.lbdm '客户类别代码',lb.lbmc '客户类别',kh.khdm '终端代码',kh.khmc '终端名称',t_mx.spdm '商品代码',t_mx.spmc '商品名称',t_pd.djbh as '任务单号',t_m.djbh as '盘点单号',sum(t_mx.sl) as '实际库存',sum(t_mx.sl*t_mx.ckj) as '标准金额',sum(t_mx.sl*t_mx.dj) as '实际金额', sum(t_mx.sl_1) as '账面库存',sum(t_mx.sl_2) as '盈亏数',pp.ppmc as '品牌',dl.dlmc  as '大类',nd.ndmc as '年度',jj.jjmc as '季节' ,bd.bdmc as '波段',xl.xlmc as '系列',sx.sxmc as '色系'" + Bus_Rule_ReportQuerySource.GetColmunFx() + ",FROM_UNIXTIME(t_pd.rq,'%Y-%m-%d') '日期',t_m.zd_id,t_mx.sp_id,t_mx.spdm,t_mx.spmc"+sSColor+sSSize+ ",t_pd.bz '备注'  FROM ipos_zdpdd t_m LEFT JOIN ipos_pdrwd t_pd ON t_m.pid=t_pd.Id  INNER JOIN ipos_zdpddmx t_mx ON t_mx.dj_id=t_m.Id inner join ipos_kuwei kw on kw.Id =t_m.kw_id inner join com_base_kehu kh on kh.Id =t_m.zd_id left join  com_base_khlb lb on lb.Id =kh.lb_id inner join com_base_shangpin sp on sp.Id=t_mx.sp_id " + sQBSP + " left join com_base_pinpai pp on pp.Id=sp.pp_id left join com_base_dalei dl on dl.Id=sp.dl_id left join com_base_niandu nd on nd.Id =sp.nd_id left join com_base_jijie jj on jj.Id =sp.jj_id left join com_base_boduan bd on bd.Id =sp.bd_id left join com_base_xilie xl on xl.Id =sp.xl_id left join com_base_sexi sx on sx.Id=sp.sx_id " + Bus_Rule_ReportQuerySource.GetLeftSPFx() + " WHERE 1=1 " + sWhere + " group by kw.kwdm,kw.kwmc,lb.lbdm,lb.lbmc,kh.khdm,kh.khmc,t_m.kw_id,t_pd.djbh,t_m.djbh,t_m.zd_id,t_mx.sp_id,t_mx.spdm,t_mx.spmc" + sGColor + sGSize+ ",pp.ppmc,dl.dlmc,nd.ndmc,jj.jjmc,bd.bdmc,xl.xlmc,sx.sxmc" + Bus_Rule_ReportQuerySource.GetGroupFx();

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }
        #endregion

        #region ZDXS_RQXS零售零退报表
        /// <summary>
        /// 取得Zdxs零售明细报表数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetZDXSYBDataSouse(string sWhere)
        {
            // Reads precomputed ipos_zdyjb2 rows unchanged, one per row matching sWhere (starting
            // with AND). ifnull turns missing ygrs and dpmj into 0, and the ratio and average
            // columns are constants. Customer attribute columns come from GetColmunKHFx and
            // GetLeftKHFx, keyed on kh.
            string strSql = " SELECT 0 pm,kh.khdm,kh.khmc,'' yd,m.lssl,m.lsje,m.ltsl,m.ltje,0 jxssl,0.00 jxsje,m.zbje,'' dcl,0.00 jdj,0.00 rx,0.00 px,m.xpsl,m.gksl,'' cjl1,0.00 pjzk,0.00 kdj,0.00 ldl,m.xpsl_vp,0 jxss_vp,0.00 jxse_vp,'' xsezb_vp,0.00 kdj_vp,'' ldl_vp,m.xzvp, ifnull(kh.ygrs,0) as ygrs, ifnull(kh.dpmj,0) as dpmj,m.nd,m.mn,m.xsje,m.bzje,m.lssl_vp,m.lsje_vp,m.ltsl_vp,m.ltje_vp,0 jxlsje,qy.qydm,qy.qymc "+Bus_Rule_ReportQuerySource.GetColmunKHFx()+ "  FROM ipos_zdyjb2 m  inner join com_base_kehu kh on kh.Id=m.zd_id inner join com_base_quyu qy on qy.Id =kh.qy_id "+Bus_Rule_ReportQuerySource.GetLeftKHFx()+ "  where 1=1 " + sWhere + "";

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }
        #endregion

        #region 自定义-KH_ZDXCTJ终端陈列分析
        /// <summary>
        /// 取得终端陈列分析数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetZDXCTJDataSouse(string sYYRQWhere, string sWhere, string sSelGG, string sSelGG1, string sSku, string sColorId, string sSizeId, string sSSRQ)
        {
            // Returns net sales quantity per terminal and product: receipts (gd and zf zero,
            // filtered by sYYRQWhere) plus confirmed ipos_lsxhd, minus confirmed ipos_lsthd
            // (filtered by sWhere). For example, 5 sold and 1 returned give xssl 4. sSelGG appears
            // in each branch's select and group by, so it must be a comma-led list valid in both;
            // sSku goes only into branch selects. Outside, sSelGG1, sColorId, sSizeId and sSSRQ go
            // into both select and group by. qmkc, pjkc, xcb1 and xcb2 are constants.
            string strSql = " select kh.khdm,kh.khmc,sp.spdm,sp.spmc" + sSelGG1 + ",pp.ppmc as '品牌',dl.dlmc  as '大类',nd.ndmc as '年度',jj.jjmc as '季节' ,bd.bdmc as '波段',xl.xlmc as '系列',sx.sxmc as '色系'" + Bus_Rule_ReportQuerySource.GetColmunFx() + ",sum(tmp.xssl) xssl,0 qmkc,0.00 pjkc,'' xcb1,'' xcb2" + sSSRQ + ",tmp.zd_id,tmp.sp_id " + sColorId + " " + sSizeId + " from( select mx.sp_id, m.rq as rq,m.zd_id,mx.spdm as spdm,mx.spmc as spmc " + sSelGG + sSku + ",sum(mx.sl) as xssl from ipos_qtlsdmx mx inner join ipos_qtlsd m on mx.pid = m.Id WHERE mx.sp_id>0 and m.gd=0 and m.zf=0 " + sYYRQWhere + " group by m.zd_id,mx.sp_id" + sSelGG + " union ALL select mx.sp_id, m.rq as rq,m.zd_id,mx.spdm as spdm,mx.spmc as spmc" + sSelGG + sSku + ",sum(mx.sl) as xssl from ipos_lsxhd m inner join ipos_lsxhdmx mx on mx.pid = m.Id WHERE mx.sp_id>0 and m.zdfx =0 and m.qr = 1 " + sWhere + " group by m.zd_id,mx.sp_id" + sSelGG + " union ALL select mx.sp_id, m.rq as rq,m.zd_id,mx.spdm as spdm,mx.spmc as spmc" + sSelGG + sSku + ",-sum(mx.sl) as xssl from ipos_lsthd m inner join ipos_lsthdmx mx on mx.pid = m.Id WHERE mx.sp_id>0 and m.zdfx =0 and m.qr = 1 " + sWhere + "  group by m.zd_id,mx.sp_id" + sSelGG + ")tmp inner join  com_base_kehu kh on kh.Id =tmp.zd_id inner join com_base_shangpin sp on sp.Id=tmp.sp_id left join com_base_pinpai pp on pp.Id=sp.pp_id left join com_base_dalei dl on dl.Id=sp.dl_id left join com_base_niandu nd on nd.Id =sp.nd_id left join com_base_jijie jj on jj.Id =sp.jj_id left join com_base_boduan bd on bd.Id =sp.bd_id left join com_base_xilie xl on xl.Id =sp.xl_id left join com_base_sexi sx on sx.Id=sp.sx_id " + Bus_Rule_ReportQuerySource.GetLeftSPFx() + " Group by kh.khdm,kh.khmc,sp.spdm,sp.spmc,pp.ppmc,dl.dlmc,nd.ndmc,jj.jjmc,bd.bdmc,xl.xlmc,sx.sxmc " + sSelGG1 + sColorId + " " + sSizeId + " " + sSSRQ + "" + Bus_Rule_ReportQuerySource.GetGroupFx();

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }

        /// <summary>
        /// 取得终端陈列分析数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetZDXCTJDataSouse1(string sYYRQWhere, string sWhere, string sSelGG, string sColor1, string sSku, string sColorId, string sSizeId, string sSSRQ, string sSIXML, string sGG2Size)
        {
            // A variant of GetZDXCTJDataSouse in which sColor1 replaces sSelGG1, sSIXML adds
            // select columns, and sGG2Size adds join text right after the product join.
            string strSql = " select kh.khdm,kh.khmc,sp.spdm,sp.spmc" + sColor1 + ",pp.ppmc as '品牌',dl.dlmc  as '大类',nd.ndmc as '年度',jj.jjmc as '季节' ,bd.bdmc as '波段',xl.xlmc as '系列',sx.sxmc as '色系'" + Bus_Rule_ReportQuerySource.GetColmunFx() + ",sum(tmp.xssl) xssl,0 qmkc,0.00 pjkc,'' xcb1,'' xcb2" + sSSRQ + ",tmp.zd_id,tmp.sp_id " + sColorId + sSizeId + " " + sSIXML + " from( select mx.sp_id, m.rq as rq,m.zd_id,mx.spdm as spdm,mx.spmc as spmc " + sSelGG + sSku + ",sum(mx.sl) as xssl from ipos_qtlsdmx mx inner join ipos_qtlsd m on mx.pid = m.Id WHERE mx.sp_id>0 and m.gd=0 and m.zf=0 " + sYYRQWhere + " group by m.zd_id,mx.sp_id" + sSelGG + " union ALL select mx.sp_id, m.rq as rq,m.zd_id,mx.spdm as spdm,mx.spmc as spmc" + sSelGG + sSku + ",sum(mx.sl) as xssl from ipos_lsxhd m inner join ipos_lsxhdmx mx on mx.pid = m.Id WHERE mx.sp_id>0 and m.zdfx =0 and m.qr = 1 " + sWhere + " group by m.zd_id,mx.sp_id" + sSelGG + " union ALL select mx.sp_id, m.rq as rq,m.zd_id,mx.spdm as spdm,mx.spmc as spmc" + sSelGG + sSku + ",-sum(mx.sl) as xssl from ipos_lsthd m inner join ipos_lsthdmx mx on mx.pid = m.Id WHERE mx.sp_id>0 and m.zdfx =0 and m.qr = 1 " + sWhere + "  group by m.zd_id,mx.sp_id" + sSelGG + ")tmp inner join  com_base_kehu kh on kh.Id =tmp.zd_id inner join com_base_shangpin sp on sp.Id=tmp.sp_id " + sGG2Size + " left join com_base_pinpai pp on pp.Id=sp.pp_id left join com_base_dalei dl on dl.Id=sp.dl_id left join com_base_niandu nd on nd.Id =sp.nd_id left join com_base_jijie jj on jj.Id =sp.jj_id left join com_base_boduan bd on bd.Id =sp.bd_id left join com_base_xilie xl on xl.Id =sp.xl_id left join com_base_sexi sx on sx.Id=sp.sx_id " + Bus_Rule_ReportQuerySource.GetLeftSPFx() + " Group by kh.khdm,kh.khmc,sp.spdm,sp.spmc,pp.ppmc,dl.dlmc,nd.ndmc,jj.jjmc,bd.bdmc,xl.xlmc,sx.sxmc " + sColor1 + sColorId + " " + sSSRQ + "" + Bus_Rule_ReportQuerySource.GetGroupFx();

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }

        /// <summary>
        /// Returns one scalar: the signed sum of sl over eight tj sources, with outflows negated
        /// and inflows positive. For example, 12 received, 5 sold and 1 returned give 12 - 5 + 1 =
        /// 8. The same sWhere goes into every branch with no table alias, so it may only name
        /// columns all these tables share. SUM over no rows is NULL.
        /// </summary>
        public static object GetZDXCTJQMKC1(string sWhere)
        {
            string strSql = " select sum(T.sl) as qmkc from ( SELECT  -sl as sl FROM ipos_qtlsdtj WHERE 1 = 1 " + sWhere + " UNION ALL  SELECT  -sl as sl FROM ipos_zdthdtj WHERE 1 = 1 " + sWhere + " UNION ALL SELECT  sl as sl FROM ipos_zdjhdtj WHERE 1 = 1 " + sWhere + " UNION ALL SELECT  -sl as sl FROM ipos_lsxhdtj WHERE 1 = 1 " + sWhere + " UNION ALL SELECT  sl as sl FROM ipos_lsthdtj WHERE 1 = 1 " + sWhere + " UNION ALL SELECT  sl as sl FROM ipos_zdtzdtj WHERE 1 = 1 " + sWhere + " UNION ALL SELECT  -sl as sl FROM ipos_zdykdtj WHERE 1 = 1 " + sWhere + " UNION ALL SELECT sl as sl FROM ipos_zdykdtj WHERE 1 = 1  " + sWhere + ") T";

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.ExecuteScalar(strSql);
            }
        }

        /// <summary>
        /// Returns the stock total for matching ipos_spkcb rows; SUM gives NULL, not 0, when
        /// nothing matches.
        /// </summary>
        public static object GetZDXCTJQMKC2(string sWhere)
        {
            string strSql = "select SUM(sl) as qmkc from ipos_spkcb where 1=1 " + sWhere + "";

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.ExecuteScalar(strSql);
            }
        }

        /// <summary>
        /// 取得颜色尺码数
        /// </summary>
        /// <returns></returns>
        public static int GetZDXCTJSPGG1(string sWhere)
        {
            // Counts com_base_spgg1 rows for one product. Despite its name, sWhere is bound as the
            // @spid value and is not spliced in as a condition. COUNT(*) always returns one row,
            // so a product with no rows gives 0.
            string strSql = "SELECT count(*) FROM com_base_spgg1 WHERE sp_id = @spid";

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                DataTable dt = ruleProvider.ConnectionObj.GetDataTable(strSql, new DbParameter[] { new MySqlParameter("@spid", sWhere ?? string.Empty) });
                return Convert.ToInt32(dt.Rows[0][0]);
            }
        }
        /// <summary>
        /// 取得尺码数
        /// </summary>
        /// <returns></returns>
        public static int GetZDXCTJSPGG2(string sWhere)
        {
            // Runs the same parameterised count against com_base_spgg2.
            string strSql = "SELECT count(*) FROM com_base_spgg2 WHERE sp_id = @spid";

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                DataTable dt = ruleProvider.ConnectionObj.GetDataTable(strSql, new DbParameter[] { new MySqlParameter("@spid", sWhere ?? string.Empty) });
                return Convert.ToInt32(dt.Rows[0][0]);
            }
        }
        /// <summary>
        /// 取得终端陈列分析数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetKCZTJDataSouse(string sWhere, string sSelGG, string sColorId, string sSizeId, string sSIXML)
        {
            // Returns stock per product from ipos_spkcb, with sl_sum = sum(sl + sl_2): 6 and 2
            // give 8, and a row where either is NULL adds nothing to sl_sum. sSelGG, sColorId and
            // sSizeId go into both select and group by. sWhere follows where 1=1 and can filter on
            // kc, kh or sp.
            string strSql = "select kc.spdm,kc.spmc"+sSelGG+",sum(kc.sl) as sl,0.00 dj,0.00 je,0 xxj,0.00 xxje,sum(kc.sl+kc.sl_2) as sl_sum,kc.sp_id,kc.zd_id,kh.jgsd2" + sColorId + sSizeId + " from ipos_spkcb kc inner join  com_base_kehu kh on kh.Id =kc.zd_id inner join com_base_shangpin sp on sp.Id=kc.sp_id where 1=1 " + sWhere + " group by  kc.sp_id,kc.spdm,kc.spmc " + sSelGG + sColorId + sSizeId + " ";

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }

        /// <summary>
        /// 取得终端陈列分析数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetKCZTJDataSouse1(string sWhere, string sSelGG, string sColorId, string sSizeId, string sSIXML, string sGG2Size)
        {
            // A variant with sSIXML in the select and sGG2Size appended to the product join with
            // no space between, so sGG2Size must begin with a space.
            string strSql = "select kc.sp_id,kc.spdm,kc.spmc" + sSelGG + ",sum(kc.sl) as sl,0.00 dj,0.00 je,0 xxj,0.00 xxje,sum(kc.sl+kc.sl_2) as sl_sum,kc.sp_id,kc.zd_id,kh.jgsd2" + sColorId + sSizeId + sSIXML + " from ipos_spkcb kc inner join  com_base_kehu kh on kh.Id =kc.zd_id inner join com_base_shangpin sp on sp.Id=kc.sp_id" + sGG2Size + " where 1=1 " + sWhere + " group by  kc.sp_id,kc.spdm,kc.spmc" + sSelGG + sColorId + " ";

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }
        #endregion

        #region 商品属性明细交收
        /// <summary>
        /// 取得商品属性明细交收分析数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetSPSXMXJSFX(int iMid)
        {
            // Breaks down one receipt's payments with nine CASE sums over ipos_qtlsdjs rows where
            // pid = iMid, each keyed on one GetJsFs list. The aggregate always returns one row,
            // and a column is NULL when no payment of that kind exists. Building the text runs
            // nine lookup queries first.
            string strSql = " SELECT sum(case when js.js_id in (" + Bus_Rule_ReportQuerySource.GetJsFsXJ() + ") then js.je end) as xj,sum(case when js.js_id in(" + Bus_Rule_ReportQuerySource.GetJsFsYHK() + ") then js.je end) as yhk,sum(case when js.js_id in (" + Bus_Rule_ReportQuerySource.GetJsFsLQ() + ") then js.je end) as lqje,sum(case when js.js_id in (" + Bus_Rule_ReportQuerySource.GetJsFsZfb() + ")  then js.je end) as zfbje,sum(case when js.js_id in (" + Bus_Rule_ReportQuerySource.GetJsFsWx() + ")  then js.je end) as wxje,sum(case when js.js_id in (" + Bus_Rule_ReportQuerySource.GetJsFsBy1() + ")  then js.je end) as by1je,sum(case when js.js_id in (" + Bus_Rule_ReportQuerySource.GetJsFsBy2() + ")  then js.je end) as by2je,sum(case when js.js_id in (" + Bus_Rule_ReportQuerySource.GetJsFsBy3() + ")  then js.je end) as by3je,sum(case when js.js_id in (" + Bus_Rule_ReportQuerySource.GetJsFsQT() + ")  then js.je end) as qtje from ipos_qtlsdjs js WHERE pid = '" + iMid + "'";

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }

        /// <summary>
        /// Returns every ipos_zdcxd document as Id and djbh, unfiltered.
        /// </summary>
        public static DataTable GetZDCXD()
        {
            string strSql = "select Id,djbh from ipos_zdcxd ";

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }
        /// <summary>
        /// Returns every ipos_kbcxd document as Id and djbh, unfiltered.
        /// </summary>
        public static DataTable GetKBCXD()
        {
            string strSql = "select Id,djbh from ipos_kbcxd ";

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }
        #endregion

        #region 零售销货单销售分析
        /// <summary>
        /// 零售销货单销售分析
        /// </summary>
        /// <returns></returns>
        public static DataTable GetQtXpSjFx(string sQBSP, string sWhere, string sSelGG, string sGroupGG)
        {
            // Groups ipos_qtlsd receipt lines by receipt, product, price, location and person
            // columns, summing sl, je and je_2. Inner joins to the terminal, to org on m.org_id,
            // to the region and to the product drop lines with unmatched ids. The VIP, category,
            // location, till and cashier joins are left joins. 挂单标志 is 否 only when gd is 0; any
            // other value, NULL included, gives 是. sQBSP follows the ipos_qtxslx join, sSelGG and
            // sGroupGG begin with a comma, and sWhere follows where 1=1.
            string strSql = "select m.djbh '单据编号',m.zd_id as zd_id,kh.khdm '终端代码',kh.khmc '终端名称',qy.qydm '区域代码',qy.qymc '区域名称',qtxslx.sxmc '销售类型',syt.sytmc '收银台',dy.dymc '收银员',m.dgy_list_mc '导购员',m.gkdm '顾客代码',m.gkmc '顾客名称',vplb.lbdm '类别代码',vplb.lbmc '类别名称',FROM_UNIXTIME(m.zdrq,'%Y-%m-%d') '制单日期',FROM_UNIXTIME(m.rq) '单据时间',t_kw.kwdm '库位代码',t_kw.kwmc '库位名称',m.vpdm 'VIP卡号',sp.spdm '商品代码',sp.spmc '商品名称',kh.jgsd2,0.00 '吊牌价',0.00 '吊牌金额',0.00 '参考价',0.00 '参考金额',0 '库存数' ,FROM_UNIXTIME(m.yyrq,'%Y-%m-%d') '营业日期',CASE m.gd WHEN 0 THEN '否' else '是' END as '挂单标志',sum(mx.sl) '数量',0 '销售数',0 '退货数',0.00 '销售金额',0.00 '退货金额' ,mx.sp_id" + sSelGG + ",mx.dj '单价',sum(mx.je) '金额',sum(mx.je_2) je_2,pp.ppmc as '品牌',dl.dlmc  as '大类',nd.ndmc as '年度',jj.jjmc as '季节',bd.bdmc as '波段',xl.xlmc as '系列',sx.sxmc as '色系'" + Bus_Rule_ReportQuerySource.GetColmunFx() + " from ipos_qtlsd m inner join ipos_qtlsdmx mx on m.Id=mx.pid left join ipos_vip vip on vip.vpdm = m.vpdm left join ipos_viplb vplb on vplb.Id = vip.lb_id left join ipos_kuwei t_kw ON mx.kw_id=t_kw.id left join ipos_syt syt on syt.Id =m.syt_id left join ipos_dianyuan dy on dy.Id=m.syy_id inner join com_base_kehu kh on kh.Id =m.zd_id inner join com_base_kehu org on org.Id = m.org_id inner join com_base_quyu qy on kh.qy_id=qy.Id  inner join com_base_shangpin sp on sp.Id=mx.sp_id left join ipos_qtxslx qtxslx on qtxslx.Id=m.xslx " + sQBSP + " left join com_base_pinpai pp on pp.Id=sp.pp_id left join com_base_dalei dl on dl.Id=sp.dl_id left join com_base_niandu nd on nd.Id =sp.nd_id left join com_base_jijie jj on jj.Id =sp.jj_id left join com_base_boduan bd on bd.Id =sp.bd_id left join com_base_xilie xl on xl.Id =sp.xl_id left join com_base_sexi sx on sx.Id=sp.sx_id " + Bus_Rule_ReportQuerySource.GetLeftSPFx() + " where 1=1 " + sWhere + " group by  m.djbh,m.zd_id,kh.khdm,kh.khmc,syt.sytmc,dy.dymc,m.dgy_list_mc,m.gkdm,m.gkmc,vplb.lbdm,vplb.lbmc,m.yyrq,m.zdrq,m.rq,mx.sp_id,sp.spdm,sp.spmc" + sGroupGG + ",kh.jgsd2,m.gd,mx.dj,t_kw.kwdm,t_kw.kwmc,m.vpdm,pp.ppmc,dl.dlmc,nd.ndmc,jj.jjmc,bd.bdmc,xl.xlmc,sx.sxmc" + Bus_Rule_ReportQuerySource.GetGroupFx();

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }
        #endregion

        #region 零售进销存分析
        /// <summary>
        /// 零售进销存分析
        /// </summary>
        /// <returns></returns>
        public static DataTable GetQtJsSjFx(string sWhere, string sXWhere,string sTWhere)
        {
            // Lists payment lines from ipos_qtlsdjs (filtered by sWhere) and from ipos_lsxhdjs and
            // ipos_lsthdjs (filtered by sXWhere); the ipos_lsthdjs branch negates je, sjje and
            // wb_je. sWhere and sXWhere follow the join directly, so non-empty values must start
            // with WHERE, and sTWhere likewise follows the outer joins. Document branches fill
            // till, cashier, guide and customer columns with 0 or empty strings and take dates
            // from qrrq. Year, month, week and quarter come from yyrq or qrrq, and rows sort by
            // djbh descending.
            string strSql = "select T.zdyear '年',T.zdjd '季',T.zdmonth '月',T.zdweek '周',sjkh.khdm  '组织代码',sjkh.khmc  '组织名称',kh.khdm '终端代码',kh.khmc '终端名称',qy.qydm '区域代码',qy.qymc '区域名称' ,T.djbh '单据编号',FROM_UNIXTIME(T.rq,'%Y-%m-%d') '单据时间',FROM_UNIXTIME(T.yyrq,'%Y-%m-%d') '营业日期',T.dm '礼券号',T.vpdm 'VIP卡号',T.gkdm '顾客代码',T.gkmc '顾客名称' ,vp.sj '手机号',vp.vpmc '推荐人姓名',T.tjr '推荐人卡号',T.hl '汇率',T.wb_id,T.bz_id,'' as '默认币种','' as '结算币种',jsfs.jsdm '结算代码',jsfs.jsmc '结算名称' ,khlb.lbdm '客户类别代码',khlb.lbmc '客户类别',syt.sytmc '收银台',dy.dymc '收银员',T.dgy_dm '导购员代码',T.dgy_mc '导购员' ,T.je '结算金额',T.fxje '返现金额',T.sjje,0.00 '实收金额',T.wb_je,0.00 '外币金额',T.zl_je,0.00 '找零金额',T.hc_je,0.00 '汇差金额' " + Bus_Rule_ReportQuerySource.GetColmunKHFx() + "  from (select m.zd_id,m.org_id,m.syt_id,m.syy_id,m.dgy_list_dm AS dgy_dm,m.dgy_list_id AS dgy_id,m.dgy_list_mc as dgy_mc,m.djbh,m.rq,m.yyrq,m.vpdm,m.gkdm,m.gkmc,m.zlje as zl_je,js.js_id,js.je,js.ss_je as sjje,m.tjr,m.fxje,js.hl,js.wb_je,js.hc_je,js.wb_id,js.dm,js.bz_id,FROM_UNIXTIME(m.yyrq,'%Y') as zdyear,FROM_UNIXTIME(m.yyrq,'%m') as zdmonth,(select weekofyear(FROM_UNIXTIME(m.yyrq,'%Y-%m-%d'))) as zdweek,QUARTER(FROM_UNIXTIME(m.yyrq,'%Y-%m-%d')) as zdjd from ipos_qtlsd m inner join ipos_qtlsdjs js on m.Id=js.pid " + sWhere + " union all  select m.zd_id,m.org_id,0 as syt_id,0 as syy_id,'' AS dgy_dm,0 as dgy_id,'' as dgy_mc,m.djbh,m.rq,m.qrrq as yyrq,'' as vpdm,'' as gkdm,'' as gkmc,0 as zl_je,js.js_id,js.je,js.je as sjje,'' as tjr,0 as fxje,js.hl,js.wb_je,js.hc_je,js.wb_id,'' as dm,0 as bz_id,FROM_UNIXTIME(m.qrrq,'%Y') as zdyear,FROM_UNIXTIME(m.qrrq,'%m') as zdmonth,(select weekofyear(FROM_UNIXTIME(m.qrrq,'%Y-%m-%d'))) as zdweek,QUARTER(FROM_UNIXTIME(m.qrrq,'%Y-%m-%d')) as zdjd from ipos_lsxhd m inner join ipos_lsxhdjs js on m.Id=js.pid " + sXWhere + " union all  select m.zd_id,m.org_id,0 as syt_id,0 as syy_id,'' AS dgy_dm,0 as dgy_id,'' as dgy_mc,m.djbh,m.rq,m.qrrq as yyrq,'' as vpdm,'' as gkdm,'' as gkmc,0 as zl_je,js.js_id,-js.je,-js.je as sjje,'' as tjr,0 as fxje,js.hl,-js.wb_je,js.hc_je,js.wb_id,'' as dm,0 as bz_id,FROM_UNIXTIME(m.qrrq,'%Y') as zdyear,FROM_UNIXTIME(m.qrrq,'%m') as zdmonth,(select weekofyear(FROM_UNIXTIME(m.qrrq,'%Y-%m-%d'))) as zdweek,QUARTER(FROM_UNIXTIME(m.qrrq,'%Y-%m-%d')) as zdjd from ipos_lsthd m  inner join ipos_lsthdjs js on m.Id=js.pid   " + sXWhere + ") T  inner join com_base_kehu kh on T.zd_id =kh.Id  inner join  com_base_kehu sjkh on sjkh.id=kh.pid inner join com_base_quyu qy on kh.qy_id=qy.Id  left join com_base_khlb khlb on kh.lb_id =khlb.Id left join ipos_syt syt on T.syt_id =syt.Id left join ipos_dianyuan dy on T.syy_id =dy.Id left join ipos_jsfs jsfs on T.js_id =jsfs.Id left join ipos_vip vp on vp.vpdm =T.vpdm " + Bus_Rule_ReportQuerySource.GetLeftKHFx() + " " + sTWhere + " order by T.djbh desc";

            using (BaseDataSourceRule ruleProvider = new BaseDataSourceRule())
            {
                return ruleProvider.ConnectionObj.GetDataTable(strSql);
            }
        }
        #endregion
    }
}
