/*
 * Two design-time managers place a rich-edit command toolbar into a host component by overriding
 * hooks of BarDesignTimeManagerBase. One creates a Bar docked at the top of a BarManager. The
 * other builds a ribbon page group, reusing an existing page and page category of the creator's
 * supported types or creating them. Before adding a second group it asks the user to confirm. Each
 * new ribbon component is added to the design container, and the sub-items of an item are
 * registered in the host's item collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands.Ribbon;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Native;
using DevExpress.XtraRichEdit.UI;
namespace DevExpress.XtraRichEdit.Design {
	#region BarDesignTimeManager
	/// <summary>
	/// Hosts the creator's toolbar in a BarManager, taken from BarContainer.
	/// </summary>
	public class BarDesignTimeManager : BarDesignTimeManagerBase {
		public BarDesignTimeManager(RichEditBarCreator creator, Component container, RichEditBarController barController) : base(creator, container, barController) { }
		#region Properties
		/// <summary>
		/// Null when BarContainer is not a BarManager; the members below assume a BarManager host.
		/// </summary>
		public BarManager BarManager { get { return BarContainer as BarManager; } }
		#endregion
		/// <summary>
		/// The bar joins the manager's Bars before ApplyDockRowCol runs, so its dock row and column
		/// are applied while it belongs to the manager.
		/// </summary>
		protected override Component CreateBarItemGroup(RichEditBarCreator creator) {
			Bar bar = (Bar)creator.CreateBar();
			bar.DockStyle = BarDockStyle.Top;
			this.BarManager.Bars.Add(bar);
			bar.ApplyDockRowCol();
			return bar;
		}
		protected override void AddItemsToBarItemGroup(Component barItemGroup, List<BarItem> items) {
			Bar bar = barItemGroup as Bar;
			foreach (BarItem item in items) {
				bar.AddItem(item);
				// Only the parent item is linked onto the bar; its sub-items go into the manager's
				// Items collection so the manager owns them as well.
				DevExpress.XtraBars.Commands.IBarSubItem subItem = item as DevExpress.XtraBars.Commands.IBarSubItem;
				if (subItem != null) {
					List<BarItem> subItems = subItem.GetSubItems();
					this.BarManager.Items.AddRange(subItems.ToArray());
				}
			}
		}
		/// <summary>
		/// Returns a new list copied from the manager's Items, so changing the list leaves the
		/// manager's collection unchanged.
		/// </summary>
		protected override List<BarItem> GetBarContainerBarItems() {
			List<BarItem> result = new List<BarItem>();
			BarItems containerBarItems = BarManager.Items;
			for (int i = 0, count = containerBarItems.Count; i < count; i++)
				result.Add(containerBarItems[i]);
			return result;
		}
	}
	#endregion
	#region RibbonDesignTimeManager
	/// <summary>
	/// Hosts the creator's toolbar as a page group inside a RibbonControl, matching existing pages,
	/// categories and groups by the creator's Supported*Type properties.
	/// </summary>
	public class RibbonDesignTimeManager : BarDesignTimeManagerBase {
		public RibbonDesignTimeManager(RichEditBarCreator creator, Component container, RichEditBarController barController) : base(creator, container, barController) { }
		#region Properties
		RibbonControl RibbonControl { get { return BarContainer as RibbonControl; } }
		Type SupportedRibbonPageCategoryType { get { return BarCreator.SupportedRibbonPageCategoryType; } }
		Type SupportedRibbonPageType { get { return BarCreator.SupportedRibbonPageType; } }
		Type SupportedRibbonPageGroupType { get { return BarCreator.SupportedRibbonPageGroupType; } }
		#endregion
		/// <summary>
		/// Returns null when the user declines to create a duplicate group. The group's page is
		/// then found or created, and the page's category, when one is available, is set up only if
		/// the page has none yet.
		/// </summary>
		protected override Component CreateBarItemGroup(RichEditBarCreator creator) {
			CommandBasedRibbonPageGroup pageGroup = GetRibbonPageGroup();
			if (pageGroup == null)
				return null;
			if (pageGroup.Page == null) {
				CommandBasedRibbonPage page = GetRibbonPage();
				// A new or uncategorized page goes under a found or newly created category; when
				// GetRibbonPageCategory yields null, the page goes to the ribbon's top-level Pages
				// instead.
				if (page.Category == null) {
					CommandBasedRibbonPageCategory pageCategory = GetRibbonPageCategory();
					if (pageCategory != null) {
						RibbonControl.PageCategories.Add(pageCategory);
						pageCategory.Pages.Add(page);
					}
					else
						RibbonControl.Pages.Add(page);
				}
				page.Groups.Add(pageGroup);
			}
			// Selects the page holding the group, whether that page was reused or newly created.
			RibbonControl.SelectedPage = pageGroup.Page;
			return pageGroup;
		}
		/// <summary>
		/// After the base initialization, groups of the RichEditControlRibbonPageGroupBase type are
		/// bound to the controller's RichEditControl; other groups are left as they are.
		/// </summary>
		protected override void InitializeBarItemGroup(Component barItemGroup, RichEditBarController barController) {
			base.InitializeBarItemGroup(barItemGroup, barController);
			RichEditControlRibbonPageGroupBase richEditRibbonPageGroup = barItemGroup as RichEditControlRibbonPageGroupBase;
			if (richEditRibbonPageGroup == null)
				return;
			richEditRibbonPageGroup.RichEditControl = barController.RichEditControl;
		}
		/// <summary>
		/// Reuses the first matching category. Otherwise it asks the creator for a new one, which
		/// may be null, and adds a non-null result to Container.
		/// </summary>
		protected internal virtual CommandBasedRibbonPageCategory GetRibbonPageCategory() {
			CommandBasedRibbonPageCategory result = FindCommandRibbonPageCategory();
			if (result == null) {
				result = BarCreator.CreateRibbonPageCategoryInstance();
				if (result != null)
					this.Container.Add(result);
			}
			return result;
		}
		/// <summary>
		/// Reuses the first matching page; otherwise the creator's new page is added to Container.
		/// </summary>
		protected internal virtual CommandBasedRibbonPage GetRibbonPage() {
			CommandBasedRibbonPage result = FindCommandRibbonPage();
			if (result == null) {
				result = BarCreator.CreateRibbonPageInstance();
				this.Container.Add(result);
			}
			return result;
		}
		/// <summary>
		/// Returns null before searching unless the supported type derives from
		/// CommandBasedRibbonPageCategory, so the cast below cannot fail. Subclasses of the
		/// supported type also match.
		/// </summary>
		protected internal virtual CommandBasedRibbonPageCategory FindCommandRibbonPageCategory() {
			if (!typeof(CommandBasedRibbonPageCategory).IsAssignableFrom(SupportedRibbonPageCategoryType))
				return null;
			foreach (RibbonPageCategory pageCategory in RibbonControl.PageCategories) {
				if (SupportedRibbonPageCategoryType.IsAssignableFrom(pageCategory.GetType()))
					return (CommandBasedRibbonPageCategory)pageCategory;
			}
			return null;
		}
		/// <summary>
		/// Top-level pages are searched before the pages of each category, and the first match
		/// wins.
		/// </summary>
		protected internal virtual CommandBasedRibbonPage FindCommandRibbonPage() {
			if (RibbonControl == null)
				return null;
			CommandBasedRibbonPage result = FindCommandRibbonPage(RibbonControl.Pages);
			if (result != null)
				return result;
			foreach (RibbonPageCategory category in RibbonControl.PageCategories) {
				result = FindCommandRibbonPage(category.Pages);
				if (result != null)
					return result;
			}
			return null;
		}
		protected internal virtual CommandBasedRibbonPage FindCommandRibbonPage(RibbonPageCollection pages) {
			foreach (RibbonPage page in pages) {
				if (SupportedRibbonPageType.IsAssignableFrom(page.GetType()))
					return (CommandBasedRibbonPage)page;
			}
			return null;
		}
		/// <summary>
		/// A found group is used only for the Yes/No prompt that shows its Text. Answering anything
		/// but Yes returns null. On Yes, or when no group exists, a fresh group is always created
		/// and added to Container.
		/// </summary>
		protected internal virtual CommandBasedRibbonPageGroup GetRibbonPageGroup() {
			CommandBasedRibbonPageGroup result = FindCommandRibbonPageGroup();
			if (result != null && XtraMessageBox.Show(String.Format("\"{0}\" bar was already created. Create the new one?", result.Text), "XtraRichEdit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return null;
			result = BarCreator.CreateRibbonPageGroupInstance();
			this.Container.Add(result);
			return result;
		}
		/// <summary>
		/// Searches in the same order as FindCommandRibbonPage: top-level pages first, then each
		/// category's pages.
		/// </summary>
		protected internal virtual CommandBasedRibbonPageGroup FindCommandRibbonPageGroup() {
			if (RibbonControl == null)
				return null;
			CommandBasedRibbonPageGroup result = FindCommandRibbonPageGroupInPages(RibbonControl.Pages);
			if (result != null)
				return result;
			foreach (RibbonPageCategory category in RibbonControl.PageCategories) {
				result = FindCommandRibbonPageGroupInPages(category.Pages);
				if (result != null)
					return result;
			}
			return null;
		}
		protected internal virtual CommandBasedRibbonPageGroup FindCommandRibbonPageGroupInPages(RibbonPageCollection pages) {
			for (int i = 0, count = pages.Count; i < count; i++) {
				CommandBasedRibbonPageGroup result = FindCommandRibbonPageGroupInPage(pages[i]);
				if (result != null)
					return result;
			}
			return null;
		}
		protected internal virtual CommandBasedRibbonPageGroup FindCommandRibbonPageGroupInPage(RibbonPage page) {
			for (int i = 0, count = page.Groups.Count; i < count; i++) {
				RibbonPageGroup group = page.Groups[i];
				if (SupportedRibbonPageGroupType.IsAssignableFrom(group.GetType()))
					return (CommandBasedRibbonPageGroup)group;
			}
			return null;
		}
		/// <summary>
		/// Copies RibbonControl.Items into a new list, in the same way as the BarManager version.
		/// </summary>
		protected override List<BarItem> GetBarContainerBarItems() {
			List<BarItem> result = new List<BarItem>();
			RibbonBarItems containerBarItems = RibbonControl.Items;
			for (int i = 0, count = containerBarItems.Count; i < count; i++)
				result.Add(containerBarItems[i]);
			return result;
		}
		protected override void AddItemsToBarItemGroup(Component barItemGroup, List<BarItem> items) {
			CommandBasedRibbonPageGroup pageGroup = barItemGroup as CommandBasedRibbonPageGroup;
			foreach (BarItem item in items)
				AddItemToBarItemGroup(pageGroup, item);
		}
		/// <summary>
		/// A command button whose id equals the group's own CommandId is skipped, unless that id is
		/// None, so the group does not repeat its own command as a button. Button-group members are
		/// linked into the BarButtonGroup that matches their tag.
		/// </summary>
		protected virtual void AddItemToBarItemGroup(CommandBasedRibbonPageGroup pageGroup, BarItem item) {
			RichEditCommandBarButtonItem commandItem = item as RichEditCommandBarButtonItem;
			if (commandItem != null) {
				RichEditControlRibbonPageGroupBase richEditPageGroup = pageGroup as RichEditControlRibbonPageGroupBase;
				if (richEditPageGroup != null && (richEditPageGroup.CommandId == commandItem.GetCommandId()) && (richEditPageGroup.CommandId != RichEditCommandId.None))
					return;
			}
			IBarButtonGroupMember buttonGroupItem = item as IBarButtonGroupMember;
			if(buttonGroupItem != null) {
				BarButtonGroup buttonGroup = FindButtonGroupByTag(pageGroup, buttonGroupItem.ButtonGroupTag);
				if(buttonGroup != null)
					((BarCustomContainerItem)buttonGroup).ItemLinks.Add(item);
				else
					pageGroup.ItemLinks.Add(item);
			}
			else
				pageGroup.ItemLinks.Add(item);
			// Sub-items are added to the ribbon's Items so the ribbon owns them; only the parent
			// item is linked into the group.
			DevExpress.XtraBars.Commands.IBarSubItem subItem = item as DevExpress.XtraBars.Commands.IBarSubItem;
			if (subItem != null) {
				List<BarItem> result = subItem.GetSubItems();
				pageGroup.Ribbon.Items.AddRange(result.ToArray());
			}
		}
		/// <summary>
		/// Tags are compared with object.Equals, so two null tags match. When no group matches, a
		/// new one is created. For example, the first two items tagged "Font" share one group: the
		/// first creates it and the second finds it.
		/// </summary>
		BarButtonGroup FindButtonGroupByTag(CommandBasedRibbonPageGroup pageGroup, object tag) {
			RibbonPageGroupItemLinkCollection itemLinks = pageGroup.ItemLinks;
			for(int i = 0, count = itemLinks.Count; i < count; i++) {
				BarButtonGroup buttonGroup = itemLinks[i].Item as BarButtonGroup;
				if(buttonGroup != null && object.Equals(buttonGroup.Tag, tag))
					return buttonGroup;
			}
			return CreateButtonGroup(pageGroup, tag);
		}
		/// <summary>
		/// The new group is linked after the group's current links and added to Container, so later
		/// lookups by the same tag find it.
		/// </summary>
		BarButtonGroup CreateButtonGroup(CommandBasedRibbonPageGroup pageGroup, object tag) {
			BarButtonGroup result = new BarButtonGroup();
			result.Tag = tag;
			pageGroup.ItemLinks.Add(result);
			this.Container.Add(result);
			return result;
		}
	}
	#endregion
}
