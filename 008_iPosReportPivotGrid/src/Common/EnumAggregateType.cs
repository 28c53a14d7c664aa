/*
 * Aggregate kinds for a field; None is value zero and so the default.
 */
namespace iPosReportPivotGrid.Common
{
    /// <summary>
    /// 这是统计类型，注意不要改变枚举顺序
    /// </summary>
    public enum EnumAggregateType
    {
        None,
        Avg,
        Sum,
        Count,
        Max,
        Min
    }
}
