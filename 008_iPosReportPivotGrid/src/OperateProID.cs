/*
 * Holds the integer permission codes of the pivot-grid reports as compile-time constants, one per
 * report, numbered consecutively from 72101 to 72116.
 */
namespace iPosReportPivotGrid
{
    /// <summary>
    /// 报表权限编号：acl_role_func.action_id，传给 Bus_Rule_UsersRule.ReportRole
    /// </summary>
    public static class OperateProID
    {
        /// <summary>
        /// Because these are const, each value is copied into calling assemblies at compile time,
        /// so changing a number needs those callers rebuilt.
        /// </summary>
        public const int ppYjHz = 72101;          //佰丽源商品销售明细查询
        public const int zdywcx = 72102;          //终端业绩查询
        public const int zdrxssj = 72103;         //终端店铺日销售统计
        public const int zdxsyb = 72104;          //终端销售月报
        public const int zdygcx = 72105;          //店员业绩查询
        public const int kczsjfx = 72106;         //库存账数据分析统计
        public const int kczreport = 72107;       //库存帐统计
        public const int spkczreport = 72108;     //库存数据分析统计
        public const int jxcreport = 72109;       //佰丽源终端进销存数据分析统计
        public const int zdxcreport = 72110;      //终端销存统计
        public const int shopLSZsjreport = 72111; //店铺流水账数据统计
        public const int shopReport = 72112;      //店铺日流水账统计
        public const int ydSjFx = 72113;          //移店数据分析
        public const int dcxmxreport = 72114;     //盘点数据分析
        public const int vipxfsjfx = 72115;       //会员消费数据分析
        public const int QtJs = 72116;            //前台结算数据分析
    }
}
