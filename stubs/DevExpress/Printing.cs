// Stand-in for DevExpress XtraPrinting (not served here). A printer and its preview are a device:
// PrintingSystem, PrintableComponentLink and the page header keep what the code sets, CreateDocument
// only marks the document built, and PreviewFormEx.Show() shows nothing (no printing, no window).
// XlsxExportOptions carries the sheet options the grid's Excel export reads.
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraPrinting
{
    public enum BrickAlignment { None, Near, Center, Far }

    /// <summary>What a print info draws on; nothing is drawn by the stand-in.</summary>
    public interface IBrickGraphics { }

    public class PageHeaderArea
    {
        public List<string> Content { get; } = new List<string>();
        public BrickAlignment LineAlignment { get; set; }
    }

    public class PageHeaderFooter
    {
        public PageHeaderArea Header { get; } = new PageHeaderArea();
    }

    /// <summary>The preview window; a plain stand-in, Show does nothing visible.</summary>
    public class PreviewFormEx
    {
        public void Show() { }
    }

    public class PrintingSystem : Component
    {
        public List<object> Links { get; } = new List<object>();
        public PreviewFormEx PreviewFormEx { get; } = new PreviewFormEx();
    }

    public class XlsxExportOptions
    {
        public string SheetName { get; set; } = "Sheet";
        public bool ShowGridLines { get; set; } = true;
    }
}

namespace DevExpress.XtraPrintingLinks
{
    /// <summary>Prints one component (Component) with a page header/footer through a PrintingSystem.</summary>
    public class PrintableComponentLink : Component
    {
        public PrintableComponentLink() { }
        public PrintableComponentLink(XtraPrinting.PrintingSystem ps) { PrintingSystem = ps; }
        public XtraPrinting.PrintingSystem PrintingSystem { get; set; }
        public object Component { get; set; }
        public object PageHeaderFooter { get; set; } = new XtraPrinting.PageHeaderFooter();
        public void CreateDocument() { }
    }
}
