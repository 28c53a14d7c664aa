// Stand-in for DevExpress XtraBars (not served here): bar items, their links and the bar manager as
// plain objects, and PopupMenu, which shows its items in a real Windows Forms ContextMenuStrip and
// raises an item's ItemClick when it is clicked.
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
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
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
        public void PerformClick(BarItemLink link = null) { ItemClick?.Invoke(this, new ItemClickEventArgs(this, link)); }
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

    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        public BarItemLink Add(BarItem item) { var link = new BarItemLink(item); Add(link); return link; }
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
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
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
                BarItemLink l = link;
                menu.Items.Add(new ToolStripMenuItem(link.Item.Caption, null, (s, e) => l.Item.PerformClick(l)));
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
