// Example for 006: builds a BarManager and a RibbonControl with BarDesignTimeManager and
// RibbonDesignTimeManager from a creator that gives a few rich-edit items (one with sub items), and
// prints what they built. Run: mono RichEditDesignExample.exe
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraBars.Commands.Ribbon;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Design;
using DevExpress.XtraRichEdit.UI;

/// <summary>
/// The category, page and group classes set only their captions, so any ribbon elements of these
/// types that appear in the printed output can be told apart by that text.
/// </summary>
class FontCategory : CommandBasedRibbonPageCategory { public FontCategory() { Text = "Rich Edit"; } }
class HomePage : CommandBasedRibbonPage { public HomePage() { Text = "Home"; } }
class FontGroup : RichEditControlRibbonPageGroupBase
{
    public FontGroup() { Text = "Font"; }
    /// <summary>
    /// ShowFontForm is also the command of one of the bar items the creator returns, so the ribbon
    /// section of Main can show how that item is treated next to this group.
    /// </summary>
    public override RichEditCommandId CommandId => RichEditCommandId.ShowFontForm;
}

/// <summary>A command button that goes into the ribbon button group with the given tag.</summary>
class StyleButton : RichEditCommandBarButtonItem, IBarButtonGroupMember
{
    /// <summary>
    /// Both style buttons report the same ButtonGroupTag, "FontStyle", so Bold and Italic share one
    /// tag.
    /// </summary>
    public StyleButton(RichEditCommandId id, string caption) : base(id) { Caption = caption; }
    public object ButtonGroupTag => "FontStyle";
}

/// <summary>A menu of font sizes: its sub items are linked to it.</summary>
class FontSizeMenu : BarCustomContainerItem, IBarSubItem
{
    /// <summary>
    /// Holds the same BarButtonItem objects that the constructor links into ItemLinks, so
    /// GetSubItems and the menu's links refer to identical items.
    /// </summary>
    readonly List<BarItem> sizes = new List<BarItem>();
    public FontSizeMenu()
    {
        Caption = "Font Size";
        // Builds three sub items captioned "8 pt", "10 pt" and "12 pt", in that order.
        foreach (int size in new[] { 8, 10, 12 })
        {
            var item = new BarButtonItem { Caption = size + " pt" };
            sizes.Add(item);
            ItemLinks.Add(item);
        }
    }
    /// <summary>
    /// Returns a new list each call, so a caller that adds to or removes from the result leaves the
    /// menu's own list unchanged.
    /// </summary>
    public List<BarItem> GetSubItems() => new List<BarItem>(sizes);
}

class FontBarCreator : RichEditBarCreator
{
    /// <summary>
    /// These three types are what ribbon2 in Main is pre-populated with: a FontCategory holding a
    /// HomePage, to see whether an existing page is reused.
    /// </summary>
    public override Type SupportedRibbonPageCategoryType => typeof(FontCategory);
    public override Type SupportedRibbonPageType => typeof(HomePage);
    public override Type SupportedRibbonPageGroupType => typeof(FontGroup);
    public override Component CreateBar() => new Bar { Text = "Font" };
    /// <summary>
    /// Each call creates fresh instances: two grouped style buttons, a ShowFontForm button and a
    /// FontSizeMenu carrying its own three sub items.
    /// </summary>
    public override List<BarItem> CreateBarItems() => new List<BarItem>
    {
        new StyleButton(RichEditCommandId.ToggleFontBold, "Bold"),
        new StyleButton(RichEditCommandId.ToggleFontItalic, "Italic"),
        new RichEditCommandBarButtonItem(RichEditCommandId.ShowFontForm) { Caption = "Font..." },
        new FontSizeMenu(),
    };
}

static class Program
{
    /// <summary>
    /// Joins each item's ToString with ", "; an empty collection yields an empty string.
    /// </summary>
    static string Names(IEnumerable<BarItem> items)
    {
        var names = new List<string>();
        foreach (BarItem i in items) names.Add(i.ToString());
        return string.Join(", ", names);
    }

    /// <summary>
    /// Prints one line per link and recurses into any container item's links with two more spaces
    /// of indent, so the font size menu prints its three sizes beneath it.
    /// </summary>
    static void PrintLinks(BarItemLinkCollection links, string indent)
    {
        foreach (BarItemLink link in links)
        {
            // A BarButtonGroup is printed by its Tag rather than a caption, which makes the
            // "FontStyle" tag of the style buttons visible.
            Console.WriteLine(indent + (link.Item is BarButtonGroup g ? "[button group " + g.Tag + "]" : link.Item.Caption));
            if (link.Item is BarCustomContainerItem c) PrintLinks(c.ItemLinks, indent + "  ");
        }
    }

    static void Main()
    {
        var creator = new FontBarCreator();

        // A bar manager on a form's component container, with one bar already docked at the top.
        var components = new Container();
        // Constructing the manager with the container registers it there, which is part of the
        // component count printed later.
        var barManager = new BarManager(components);
        // A bar is docked at the top first, so the dock row and column printed for each bar show
        // where the new bar lands relative to it.
        barManager.Bars.Add(new Bar { Text = "Main", DockStyle = BarDockStyle.Top });
        var barController = new RichEditBarController { RichEditControl = new RichEditControl() };
        var barDesigner = new BarDesignTimeManager(creator, barManager, barController);
        // The cast holds because CreateBar in the creator returns a Bar.
        Bar bar = (Bar)barDesigner.AddBarItemGroup();
        Console.WriteLine("== BarManager");
        foreach (Bar b in barManager.Bars) Console.WriteLine("bar '" + b.Text + "' dock " + b.DockStyle + " row " + b.DockRow + " col " + b.DockCol + ", " + b.ItemLinks.Count + " links");
        Console.WriteLine("links of '" + bar.Text + "':");
        PrintLinks(bar.ItemLinks, "  ");
        Console.WriteLine("manager items (" + barManager.Items.Count + "): " + Names(barManager.Items));
        Console.WriteLine("controller items: " + barController.BarItems.Count + ", container components: " + components.Components.Count);

        // A ribbon on its own container: the category, page and group are created.
        var ribbonComponents = new Container();
        var ribbon = new RibbonControl();
        // Unlike ribbon2 below, this ribbon sits in a container, so the printed component count
        // covers what was added alongside it.
        ribbonComponents.Add(ribbon);
        var ribbonController = new RichEditBarController { RichEditControl = new RichEditControl() };
        var ribbonDesigner = new RibbonDesignTimeManager(creator, ribbon, ribbonController);
        // The cast throws InvalidCastException if AddBarItemGroup returns something other than a
        // FontGroup.
        var group = (FontGroup)ribbonDesigner.AddBarItemGroup();
        Console.WriteLine("== RibbonControl");
        foreach (RibbonPageCategory category in ribbon.PageCategories)
            foreach (RibbonPage page in category.Pages)
                foreach (RibbonPageGroup g in page.Groups)
                    Console.WriteLine("category '" + category.Text + "' / page '" + page.Text + "' / group '" + g.Text + "'");
        Console.WriteLine("top-level pages: " + ribbon.Pages.Count + ", selected page: " + ribbon.SelectedPage.Text);
        // Reference comparison: true only if the group holds the very RichEditControl instance
        // assigned to this controller.
        Console.WriteLine("group bound to the controller's control: " + (group.RichEditControl == ribbonController.RichEditControl));
        Console.WriteLine("links of group '" + group.Text + "' (its own command ShowFontForm is left out):");
        PrintLinks(group.ItemLinks, "  ");
        Console.WriteLine("ribbon items (" + ribbon.Items.Count + "): " + Names(ribbon.Items));
        Console.WriteLine("controller items: " + ribbonController.BarItems.Count + ", container components: " + ribbonComponents.Components.Count);

        // A ribbon that already has the Rich Edit category with a Home page: the group goes onto that page.
        var ribbon2 = new RibbonControl();
        var category2 = new FontCategory();
        ribbon2.PageCategories.Add(category2);
        var home = new HomePage();
        category2.Pages.Add(home);
        // Here the controller is given no RichEditControl, and the returned group is discarded;
        // only the counts on ribbon2 are checked.
        new RibbonDesignTimeManager(creator, ribbon2, new RichEditBarController()).AddBarItemGroup();
        Console.WriteLine("== RibbonControl with a Home page");
        Console.WriteLine("categories: " + ribbon2.PageCategories.Count + ", pages in it: " + category2.Pages.Count + ", groups on Home: " + home.Groups.Count + ", selected page is Home: " + (ribbon2.SelectedPage == home) + ", items: " + ribbon2.Items.Count);
    }
}
