/*
 * Checks that RibbonDesignTimeManager.AddBarItemGroup, driven by a RichEditBarCreator, does four
 * things. It creates one page category of the creator's category type, holding one page with the
 * new group, and selects that page. The two items sharing a ButtonGroupTag are placed in one
 * BarButtonGroup. The item whose command equals the group's CommandId is left out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraBars.Commands.Ribbon;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Design;
using DevExpress.XtraRichEdit.UI;
using Xunit;

namespace Tests
{
    /// <summary>006: the ribbon design-time manager builds its category, page and group from a creator.</summary>
    public class RichEditDesignTests
    {
        /// <summary>
        /// Empty subclasses that give the creator distinct category and page types for the test to
        /// identify.
        /// </summary>
        class Category : CommandBasedRibbonPageCategory { }
        class Page : CommandBasedRibbonPage { }
        class Group : RichEditControlRibbonPageGroupBase
        {
            /// <summary>
            /// ShowFontForm is also the command of the third bar item, which the test expects to be
            /// absent from the group.
            /// </summary>
            public override RichEditCommandId CommandId => RichEditCommandId.ShowFontForm;
        }
        /// <summary>
        /// Both StyleButton items return the same ButtonGroupTag, so they should end up in one
        /// BarButtonGroup tagged FontStyle.
        /// </summary>
        class StyleButton : RichEditCommandBarButtonItem, IBarButtonGroupMember
        {
            public StyleButton(RichEditCommandId id) : base(id) { }
            public object ButtonGroupTag => "FontStyle";
        }
        class Creator : RichEditBarCreator
        {
            public override Type SupportedRibbonPageCategoryType => typeof(Category);
            public override Type SupportedRibbonPageType => typeof(Page);
            public override Type SupportedRibbonPageGroupType => typeof(Group);
            public override Component CreateBar() => new Bar();
            public override List<BarItem> CreateBarItems() => new List<BarItem>
            {
                new StyleButton(RichEditCommandId.ToggleFontBold),
                new StyleButton(RichEditCommandId.ToggleFontItalic),
                new RichEditCommandBarButtonItem(RichEditCommandId.ShowFontForm),
            };
        }

        [Fact]
        public void RibbonGroupGoesOnNewPageInNewCategoryWithOneButtonGroupAndWithoutItsOwnCommand()
        {
            var ribbon = new RibbonControl();
            // Adding the ribbon to a Container gives it a site, as a component has at design time.
            new Container().Add(ribbon);
            var group = (Group)new RibbonDesignTimeManager(new Creator(), ribbon, new RichEditBarController()).AddBarItemGroup();

            RibbonPageCategory category = Assert.Single(ribbon.PageCategories.Cast<RibbonPageCategory>());
            Assert.IsType<Category>(category);
            RibbonPage page = Assert.Single(category.Pages.Cast<RibbonPage>());
            Assert.Same(group, Assert.Single(page.Groups.Cast<RibbonPageGroup>()));
            Assert.Same(page, ribbon.SelectedPage);
            // The group's single link must be the button group, and its two links are the bold and
            // italic buttons.
            var buttonGroup = (BarButtonGroup)Assert.Single(group.ItemLinks.Cast<BarItemLink>()).Item;
            Assert.Equal("FontStyle", buttonGroup.Tag);
            Assert.Equal(2, buttonGroup.ItemLinks.Count);
        }
    }
}
