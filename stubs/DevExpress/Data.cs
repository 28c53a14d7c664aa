// Stand-in for DevExpress.Data (not served here): the sort order a grid column takes.
namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}
