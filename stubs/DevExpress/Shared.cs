// Stand-in for DevExpress (not served here): the small shared types that editors, grids and the
// pivot grid all name. Partial classes, so each part of the stand-in may add the members it needs.
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

    /// <summary>How a value is turned into text: FormatType and FormatString.</summary>
    public partial class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string GetDisplayText(object value)
        {
            if (value == null || value == System.DBNull.Value) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString))
            {
                string f = FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}";
                try { return string.Format(f, value); } catch (System.FormatException) { }
            }
            return value.ToString();
        }
    }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public partial class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
        public bool UseFont { get; set; }
    }

    public partial class AppearanceObject
    {
        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public TextOptions TextOptions { get; } = new TextOptions();
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    /// <summary>Which parts of a control's layout SaveLayoutToXml writes.</summary>
    public partial class OptionsLayoutBase
    {
        public static readonly OptionsLayoutBase FullLayout = new OptionsLayoutBase();
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>An editor's settings, shared by a stand-alone editor (its Properties) and a grid column (ColumnEdit).</summary>
    public partial class RepositoryItem : System.ComponentModel.Component
    {
        public string Name { get; set; }
        public bool ReadOnly { get; set; }
    }
    public partial class RepositoryItemTextEdit : RepositoryItem { }
    public partial class RepositoryItemCheckEdit : RepositoryItem { }
    public partial class RepositoryItemHyperLinkEdit : RepositoryItem { }
    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit { }
}
