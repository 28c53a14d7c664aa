/*
 * Runs a data query on a background thread while it disables the given controls and shows a
 * spinner label, then hands the resulting table to a callback and restores the controls. DoWork
 * packs the controls and both delegates into an AsyncSearchState, marks the worker busy, and
 * starts RunSearch through the delegate's BeginInvoke. OnSearchCompleted, as the callback,
 * collects the table with EndInvoke and calls complete, and only then re-enables the controls and
 * hides the spinner.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace iPosReportPivotGrid.Common
{
    /// <summary>
    /// 异步查询数据并在完成后恢复控件状态
    /// </summary>
    public class AsyncWorker
    {
        public bool Loading { get; set; }

        private Label _label = null;
        private bool _progress = true;

        public AsyncWorker()
        {
        }

        public AsyncWorker(bool progress)
        {
            _progress = progress;
        }

        public void DoWork(Control spinnerContainer, Control[] enableControls, Func<DataTable> func, Action<DataTable> complete)
        {
            AsyncSearchState state = new AsyncSearchState();
            state.enableControls = enableControls;
            state.func = func;
            state.complete = complete;
            state.worker = this;

            // A call made while a query is still running is dropped without notice.
            if (Loading)
                return;

            PrepareAsyncWorker(spinnerContainer, state.enableControls);
            state.asyncSearch = state.RunSearch;
            state.asyncSearch.BeginInvoke(state.OnSearchCompleted, null);
        }

        private void PrepareAsyncWorker(Control spinnerContainer, Control[] enableControls)
        {
            Loading = true;
            foreach (Control control in enableControls)
            {
                control.Enabled = false;
            }

            // The label is fetched once, on the first call with progress enabled, and is reused
            // afterwards even when a different container is passed.
            if (_label == null && _progress)
            {
                _label = DisplaySpinnerHelper.GetSpinner(spinnerContainer);
            }
            if (_label != null && !_label.Visible)
                _label.Visible = true;
        }

        private void CompleteAsyncWorker(Control[] enableControls)
        {
            Loading = false;
            foreach (Control control in enableControls)
            {
                control.Enabled = true;
            }

            if (_label != null)
            {
                _label.Visible = false;
            }
        }

        private sealed class AsyncSearchState
        {
            public Func<DataTable> asyncSearch;
            public AsyncWorker worker;
            public Control[] enableControls;
            public Func<DataTable> func;
            public Action<DataTable> complete;

            public DataTable RunSearch()
            {
                return func();
            }

            public void OnSearchCompleted(IAsyncResult ar)
            {
                // EndInvoke rethrows any exception from func; in that case complete and
                // CompleteAsyncWorker are skipped and Loading stays true, so later DoWork calls
                // return early.
                DataTable result = asyncSearch.EndInvoke(ar);
                complete(result);
                worker.CompleteAsyncWorker(enableControls);
            }
        }
    }
}
