/*
 * Names the editors a column can use; DevTextEdit is value zero, so an unset value means a text
 * editor.
 */
namespace iPosReportPivotGrid.Common
{
    /// <summary>
    /// 这是列编辑器的枚举
    /// </summary>
    public enum EnumColEdit
    {
        DevTextEdit,
        DevMemoEdit,
        LinkEdit,
        DevButtonEdit,
        DevCheckEdit,
        DevImgComboxEdit,
        DevDateEdit
    }

}
