/*
 * Field data types with fixed numbers 0 to 5, so reordering members keeps each value.
 */
namespace iPosReportPivotGrid.Common
{
    /// <summary>
    /// 字段中数据类型枚举
    /// </summary>
    public enum FldDataType
    {
        Title = 0,
        Quantity = 1,
        Money = 2,
        Percent = 3,
        Date = 4,
        DateTime = 5
    }
}
