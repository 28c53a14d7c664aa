// Stand-in for DevExpress XtraBars Ribbon (not served here): the ribbon, its page categories, pages
// and page groups as plain objects in collections that record their owner (a page knows its
// category and ribbon, a group its page); a group's item links register their items in the ribbon's
// Items. Nothing is drawn. The command-based types are the ones the rich-edit designer creates.
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonBarItems : BarItems { }

    public class RibbonControl : Component
    {
        public RibbonControl() { Pages = new RibbonPageCollection(this, null); PageCategories = new RibbonPageCategoryCollection(this); }
        public RibbonPageCollection Pages { get; }
        public RibbonPageCategoryCollection PageCategories { get; }
        public RibbonBarItems Items { get; } = new RibbonBarItems();
        public RibbonPage SelectedPage { get; set; }
    }

    public class RibbonPageCategory : Component
    {
        public RibbonPageCategory() { Pages = new RibbonPageCollection(null, this); }
        public string Text { get; set; }
        public RibbonControl Ribbon { get; internal set; }
        public RibbonPageCollection Pages { get; }
    }

    public class RibbonPage : Component
    {
        RibbonControl ribbon;
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public string Text { get; set; }
        public RibbonPageCategory Category { get; internal set; }
        public RibbonControl Ribbon { get => ribbon ?? Category?.Ribbon; internal set => ribbon = value; }
        public RibbonPageGroupCollection Groups { get; }
    }

    public class RibbonPageGroup : Component
    {
        public RibbonPageGroup() { ItemLinks = new RibbonPageGroupItemLinkCollection(); ItemLinks.Owner = () => Ribbon?.Items; }
        public string Text { get; set; }
        public RibbonPage Page { get; internal set; }
        public RibbonControl Ribbon => Page?.Ribbon;
        public RibbonPageGroupItemLinkCollection ItemLinks { get; }
    }

    public class RibbonPageGroupItemLinkCollection : BarItemLinkCollection { }

    /// <summary>Pages of a ribbon (top level) or of a category.</summary>
    public class RibbonPageCollection : Collection<RibbonPage>
    {
        readonly RibbonControl ribbon;
        readonly RibbonPageCategory category;
        internal RibbonPageCollection(RibbonControl ribbon, RibbonPageCategory category) { this.ribbon = ribbon; this.category = category; }
        protected override void InsertItem(int index, RibbonPage page)
        {
            base.InsertItem(index, page);
            page.Category = category;
            page.Ribbon = ribbon;
        }
    }

    public class RibbonPageCategoryCollection : Collection<RibbonPageCategory>
    {
        readonly RibbonControl ribbon;
        internal RibbonPageCategoryCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
        protected override void InsertItem(int index, RibbonPageCategory category) { base.InsertItem(index, category); category.Ribbon = ribbon; }
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        readonly RibbonPage page;
        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
        protected override void InsertItem(int index, RibbonPageGroup group) { base.InsertItem(index, group); group.Page = page; }
    }
}

namespace DevExpress.XtraBars.Commands.Ribbon
{
    public class CommandBasedRibbonPageCategory : XtraBars.Ribbon.RibbonPageCategory { }
    public class CommandBasedRibbonPage : XtraBars.Ribbon.RibbonPage { }
    public class CommandBasedRibbonPageGroup : XtraBars.Ribbon.RibbonPageGroup { }
}
