/*
 * Runs an action on the control's UI thread, going through a blocking Invoke when called from
 * another thread.
 */
using System;
using System.Windows.Forms;

namespace iPosReportPivotGrid.Common
{
    public static class ControlExtension
    {
        /// <summary>
        /// 在控件的 UI 线程上执行（其他线程调用时用 Invoke）
        /// </summary>
        public static void SafeInvoke(this Control control, Action action)
        {
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }
    }
}
