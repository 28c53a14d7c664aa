/*
 * Changes banded grid printing: the full header prints when the view's PrintHeader option is on,
 * and only the band header prints when it is off.
 */
namespace DevExtension
{
	public class ExBandedGridViewPrintInfo:DevExpress.XtraGrid.Views.Printing.BandedGridViewPrintInfo
    {
		public ExBandedGridViewPrintInfo(DevExpress.XtraGrid.Views.Printing.PrintInfoArgs args)
            : base(args)
        {
        }
		public override void PrintHeader(DevExpress.XtraPrinting.IBrickGraphics graph)
		{
			if (this.View.OptionsPrint.PrintHeader)
				base.PrintHeader(graph);
			else
				this.PrintBandHeader(graph);
		}
    }
}
