/*
 * Opens a print preview of a pivot grid, with a fixed title centered in the page header.
 */
using iPosReportPivotGrid.Common;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using System.Collections.Generic;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrintingLinks;

using System.Windows.Forms;

namespace iPosReportPivotGrid.Print
{
    class PrintDataToHelper
    {
        public static void PrintHelperGrid(PivotGridControl pivotGridControl1)
        {
            // Opens the Preview window.

            PrintingSystem printingSystem1 = new PrintingSystem();
            PrintableComponentLink link1 = new PrintableComponentLink(printingSystem1);
            printingSystem1.Links.Add(link1);
            link1.Component = pivotGridControl1;

            string sTitle = "库存帐数据分析";

            PageHeaderFooter phf = link1.PageHeaderFooter as PageHeaderFooter;
            phf.Header.Content.Clear();
            // The header takes left, centre and right texts in that order, so the title sits in
            // the middle slot and the side slots stay empty.
            phf.Header.Content.AddRange(new string[] { "", sTitle, "" });
            phf.Header.LineAlignment = BrickAlignment.Center;
            // The document must be built before the preview is shown; otherwise the preview has no
            // pages.
            link1.CreateDocument();
            printingSystem1.PreviewFormEx.Show();
        }
    }
}
