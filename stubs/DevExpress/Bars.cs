// Stand-in for DevExpress XtraBars (not served here): bar items, their links, bars and the bar manager
// as plain objects (a link registers its item with the bar's manager or the ribbon, as the designer
// expects), and PopupMenu, which shows its items in a real Windows Forms ContextMenuStrip and raises
// an item's ItemClick when it is clicked.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class BarItem : Component
    {
        public string Caption { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public BarManager Manager { get; set; }
        public event ItemClickEventHandler ItemClick;
        /// <summary>Raises ItemClick, as a click on one of the item's links does.</summary>
        public void PerformClick() { ItemClick?.Invoke(this, new ItemClickEventArgs(this)); }
        public override string ToString() => Caption ?? Name ?? GetType().Name;
    }

    public class BarButtonItem : BarItem { }

    /// <summary>A place where an item is shown (in a bar, menu or group).</summary>
    public class BarItemLink
    {
        public BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }

    /// <summary>Links of a bar, menu or group; a linked item is also registered in Owner's items (if any), as are the members of a linked container item.</summary>
    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        internal Func<BarItems> Owner;
        public BarItemLink Add(BarItem item) { var link = new BarItemLink(item); Add(link); return link; }
        protected override void InsertItem(int index, BarItemLink link)
        {
            base.InsertItem(index, link);
            BarItems items = Owner?.Invoke();
            if (items != null && !items.Contains(link.Item)) items.Add(link.Item);
            if (link.Item is BarCustomContainerItem c) c.ItemLinks.Owner = Owner;
        }
    }

    /// <summary>An item holding links to other items (a button group, a sub menu).</summary>
    public class BarCustomContainerItem : BarItem
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class BarButtonGroup : BarCustomContainerItem { }

    /// <summary>An item that goes into the ribbon button group with the same tag.</summary>
    public interface IBarButtonGroupMember
    {
        object ButtonGroupTag { get; }
    }

    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    /// <summary>A toolbar of item links, docked in its manager; DockRow is its row among the manager's bars on the same side.</summary>
    public class Bar : Component
    {
        public Bar() { ItemLinks.Owner = () => Manager?.Items; }
        public string Text { get; set; }
        public BarManager Manager { get; internal set; }
        public BarDockStyle DockStyle { get; set; }
        public int DockRow { get; set; }
        public int DockCol { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);

        /// <summary>Puts the bar on the next free row of its side in the manager, first column.</summary>
        public void ApplyDockRowCol()
        {
            int row = 0;
            if (Manager != null)
                foreach (Bar b in Manager.Bars)
                    if (b != this && b.DockStyle == DockStyle) row = Math.Max(row, b.DockRow + 1);
            DockRow = row;
            DockCol = 0;
        }
    }

    public class Bars : Collection<Bar>
    {
        readonly BarManager manager;
        internal Bars(BarManager manager) { this.manager = manager; }
        protected override void InsertItem(int index, Bar bar) { base.InsertItem(index, bar); bar.Manager = manager; }
    }

    public class BarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) Add(i); }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class LinksInfo : List<LinkPersistInfo> { }

    public class BarManager : Component, ISupportInitialize
    {
        int nextId;
        public BarManager() { Bars = new Bars(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public Bars Bars { get; }
        public Control Form { get; set; }
        public BarItems Items { get; } = new BarItems();
        public int GetNewItemId() => nextId++;
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A context menu of bar items; ShowPopup opens it at a screen point.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        ContextMenuStrip menu;
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);

        public void ShowPopup(Point screenPoint)
        {
            var links = new List<BarItemLink>();
            foreach (LinkPersistInfo info in LinksPersistInfo) links.Add(new BarItemLink(info.Item) { BeginGroup = info.BeginGroup });
            links.AddRange(ItemLinks);
            if (links.Count == 0) return;
            if (menu == null) menu = new ContextMenuStrip();
            menu.Items.Clear();
            foreach (BarItemLink link in links)
            {
                if (link.BeginGroup && menu.Items.Count > 0) menu.Items.Add(new ToolStripSeparator());
                BarItem item = link.Item;
                menu.Items.Add(new ToolStripMenuItem(item.Caption, null, (s, e) => item.PerformClick()));
            }
            menu.Show(screenPoint);
        }

        /// <summary>The menu shown by the last ShowPopup (null before), so its items can be inspected.</summary>
        public ContextMenuStrip Menu => menu;

        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) menu?.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.XtraBars.Commands
{
    /// <summary>An item with sub items (a menu), which are linked to it rather than to the bar or group.</summary>
    public interface IBarSubItem
    {
        List<BarItem> GetSubItems();
    }
}
