/*
 * A banded grid view that supplies ExBandedGridViewPrintInfo whenever the grid creates its print
 * info for printing or export.
 */
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Printing;


namespace DevExtension
{
    public class ExBandedGridView : BandedGridView
    {
        public ExBandedGridView()
        {

        }

        protected override BaseViewPrintInfo CreatePrintInfoInstance(PrintInfoArgs args)
        {
            return new ExBandedGridViewPrintInfo(args);
        }
    }
}
