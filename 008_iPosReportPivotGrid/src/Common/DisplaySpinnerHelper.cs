/*
 * Builds a bordered label showing the load_data.gif image, places it near the middle of a control,
 * adds it to that control and returns it to the caller.
 */
using System.Drawing;
using System.Windows.Forms;

namespace iPosReportPivotGrid.Common
{
    public class DisplaySpinnerHelper
    {
        public static Label GetSpinner(Control control)
        {
            Label label = new Label();
            // A fresh GUID name keeps each spinner distinct among the control's children.
            label.Name = System.Guid.NewGuid().ToString();
            label.AutoSize = true;
            label.ForeColor = Color.DimGray;
            label.Image = ImageExtension.GetImage("load_data.gif");
            label.ImageAlign = ContentAlignment.MiddleLeft;
            label.BorderStyle = BorderStyle.FixedSingle;
            label.Margin = new Padding(0);
            label.Padding = new Padding(2);
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Location = new Point((control.Width - label.Width) / 2, (control.Height - label.Height) / 2);
            label.Text = @"                                              ";
            label.Visible = true;
            // Only the add goes through SafeInvoke; the label itself is built on the calling
            // thread.
            control.SafeInvoke(() =>
             {
                 control.Controls.Add(label);
             });
            return label;
        }
    }
}
