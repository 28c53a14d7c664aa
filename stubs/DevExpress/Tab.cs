// Stand-in for DevExpress XtraTab (not served here): a real Windows Forms TabControl whose pages are
// XtraTabPages, with SelectedTabPage and SelectedPageChanged (previous and new page).
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage { }

    /// <summary>The pages of an XtraTabControl; TabControl leads back to the control.</summary>
    public class XtraTabPageCollection : TabControl.TabPageCollection
    {
        public XtraTabPageCollection(XtraTabControl owner) : base(owner) { TabControl = owner; }
        public XtraTabControl TabControl { get; }
        public new XtraTabPage this[int index] => (XtraTabPage)base[index];
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage left;
        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }
        public new XtraTabPageCollection TabPages { get; }
        public event TabPageChangedEventHandler SelectedPageChanged;

        /// <summary>The page shown; setting a page not (yet) in TabPages is ignored.</summary>
        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set { if (value != null && base.TabPages.Contains(value)) SelectedTab = value; }
        }

        protected override void OnDeselecting(TabControlCancelEventArgs e) { base.OnDeselecting(e); if (!e.Cancel) left = e.TabPage as XtraTabPage; }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage prev = left;
            left = null;
            if (prev != SelectedTabPage) SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, SelectedTabPage));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
