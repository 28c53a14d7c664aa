// Stand-in for the DevExpress XtraRichEdit UI and design-time host (not served here): the rich-edit
// control (a plain component here: nothing is drawn or edited), its command ids, the command bar item, the ribbon page group bound to a
// control, the bar creator that supplies a bar or ribbon group with its items, the bar controller
// that binds items to the control, and BarDesignTimeManagerBase, the host's part of the designer
// that adds the creator's items to a new bar or ribbon group.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands.Ribbon;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.UI;

namespace DevExpress.XtraRichEdit
{
    /// <summary>The control the bar items act on; a plain component, the designer only binds to it.</summary>
    public class RichEditControl : Component { }
}

namespace DevExpress.XtraRichEdit.Commands
{
    public enum RichEditCommandId { None, Undo, Redo, CutSelection, CopySelection, PasteSelection, ToggleFontBold, ToggleFontItalic, ToggleFontUnderline, ChangeFontName, ChangeFontSize, ShowFontForm }
}

namespace DevExpress.XtraRichEdit.UI
{
    /// <summary>A bar button that runs one rich-edit command.</summary>
    public class RichEditCommandBarButtonItem : BarButtonItem
    {
        readonly RichEditCommandId commandId;
        public RichEditCommandBarButtonItem(RichEditCommandId commandId) { this.commandId = commandId; }
        public RichEditCommandId GetCommandId() => commandId;
    }

    /// <summary>A ribbon page group bound to a rich-edit control; CommandId is the group's own command (None if it has none).</summary>
    public class RichEditControlRibbonPageGroupBase : CommandBasedRibbonPageGroup
    {
        public RichEditControl RichEditControl { get; set; }
        public virtual RichEditCommandId CommandId => RichEditCommandId.None;
    }

    /// <summary>Binds bar items to a rich-edit control.</summary>
    public class RichEditBarController : Component
    {
        public RichEditControl RichEditControl { get; set; }
        public List<BarItem> BarItems { get; } = new List<BarItem>();
    }

    /// <summary>
    /// Supplies what the designer adds: a bar, or the ribbon category/page/group of the Supported*Type
    /// types, and the bar items. The instances are created from the Supported*Type types (no
    /// category when SupportedRibbonPageCategoryType is null).
    /// </summary>
    public abstract class RichEditBarCreator
    {
        public abstract Type SupportedRibbonPageCategoryType { get; }
        public abstract Type SupportedRibbonPageType { get; }
        public abstract Type SupportedRibbonPageGroupType { get; }
        public abstract List<BarItem> CreateBarItems();
        public virtual Component CreateBar() => new Bar();
        public virtual CommandBasedRibbonPageCategory CreateRibbonPageCategoryInstance() =>
            SupportedRibbonPageCategoryType == null ? null : Activator.CreateInstance(SupportedRibbonPageCategoryType) as CommandBasedRibbonPageCategory;
        public virtual CommandBasedRibbonPage CreateRibbonPageInstance() => (CommandBasedRibbonPage)Activator.CreateInstance(SupportedRibbonPageType);
        public virtual CommandBasedRibbonPageGroup CreateRibbonPageGroupInstance() => (CommandBasedRibbonPageGroup)Activator.CreateInstance(SupportedRibbonPageGroupType);
    }
}

namespace DevExpress.XtraRichEdit.Native
{
    /// <summary>
    /// The designer's host part: holds the creator, the bar container (a BarManager or RibbonControl)
    /// and the controller. AddBarItemGroup creates the group (a bar or ribbon page group), initializes
    /// it, puts the creator's items into the designer container and the group, and binds every item of
    /// the bar container to the controller.
    /// </summary>
    public abstract class BarDesignTimeManagerBase
    {
        IContainer ownContainer;

        protected BarDesignTimeManagerBase(RichEditBarCreator creator, Component container, RichEditBarController barController)
        {
            BarCreator = creator;
            BarContainer = container;
            BarController = barController;
        }

        public RichEditBarCreator BarCreator { get; }
        public Component BarContainer { get; }
        public RichEditBarController BarController { get; }

        /// <summary>Where new components go: the container the bar container is sited in, else one of the manager's own.</summary>
        public IContainer Container => BarContainer.Container ?? (ownContainer ?? (ownContainer = new Container()));

        /// <summary>Runs the steps; returns the new group, or null when none was created.</summary>
        public Component AddBarItemGroup()
        {
            Component group = CreateBarItemGroup(BarCreator);
            if (group == null) return null;
            InitializeBarItemGroup(group, BarController);
            List<BarItem> items = BarCreator.CreateBarItems();
            foreach (BarItem item in items) Container.Add(item);
            AddItemsToBarItemGroup(group, items);
            foreach (BarItem item in GetBarContainerBarItems())
                if (!BarController.BarItems.Contains(item)) BarController.BarItems.Add(item);
            return group;
        }

        protected abstract Component CreateBarItemGroup(RichEditBarCreator creator);
        /// <summary>Nothing to set on a plain group; the ribbon manager binds its group to the control.</summary>
        protected virtual void InitializeBarItemGroup(Component barItemGroup, RichEditBarController barController) { }
        protected abstract void AddItemsToBarItemGroup(Component barItemGroup, List<BarItem> items);
        protected abstract List<BarItem> GetBarContainerBarItems();
    }
}
