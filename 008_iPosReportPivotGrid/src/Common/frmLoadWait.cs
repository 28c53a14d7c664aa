using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

namespace iPosReportPivotGrid.Common
{
    /// <summary>
    /// Shows a borderless marquee bar on a separate thread until Abort is called.
    /// </summary>
    public class frmLoadWait
    {
        object lockInstance = new object();

        /// <summary>
        /// 载入线程
        /// </summary>
        private Thread thLoad;

        /// <summary>Set by Abort; the form's own timer closes it (aborting the thread left the modal bar up under Mono).</summary>
        private volatile bool stop;

        /// <summary>
        /// 载入窗体
        /// </summary>
        private void ShowLoadingForm()
        {
           
            // Cross-thread checks are turned off while the form lives and are turned back on only
            // when ShowDialog returns.
            Control.CheckForIllegalCrossThreadCalls = false;           
            Form frmLoad = new Form();            
            frmLoad.Size = new Size();
            frmLoad.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            frmLoad.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // 331 by 20 gives a thin bar that is just the height of the progress control.
            frmLoad.ClientSize = new System.Drawing.Size(331, 20);
            frmLoad.FormBorderStyle = FormBorderStyle.None;
            frmLoad.MaximizeBox = false;
            frmLoad.MinimizeBox = false;
            frmLoad.Name = "frmLoadWait";
            frmLoad.Text = "数据加载";
            frmLoad.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen; 
            frmLoad.Load += new EventHandler(load_Load);

            DevExpress.XtraEditors.MarqueeProgressBarControl mqProgress = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            mqProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            mqProgress.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            mqProgress.Properties.MarqueeAnimationSpeed = 60;
            mqProgress.Name = "mqProgress";            
            frmLoad.Controls.Add(mqProgress);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) => { if (stop) { timer.Stop(); frmLoad.Close(); } };
            timer.Start();
            try
            {
                // ShowDialog runs a message loop on this thread, so the form stays responsive
                // while the caller works.
                frmLoad.ShowDialog();
            }
            catch (Exception ex)
            {                   
                throw ex;
            }

            Control.CheckForIllegalCrossThreadCalls = true;
        }

        private void load_Load(object sender, EventArgs e)
        {
             Form form=(Form)sender;
             // The size is set again on load because auto scaling may have changed it after
             // construction.
             form.ClientSize = new System.Drawing.Size(331, 20);
           
        }

        /// <summary>
        /// 开始显示
        /// </summary>
        public void Start()
        {
            // Double-checked lock so that repeated Start calls create only one loading thread.
            if (thLoad == null)
            {
                lock (lockInstance)
                {
                    if (thLoad == null)
                    {
                        // Background thread, so the form cannot keep the process alive on exit.
                        thLoad = new Thread(new ThreadStart(ShowLoadingForm));
                        thLoad.IsBackground = true;
                        thLoad.Start();
                    }
                }
            }
            
        }

        /// <summary>
        /// 关闭显示
        /// </summary>
        public void Abort()
        {
            // The form closes itself on its own thread, which then ends; the field is not cleared,
            // so a later Start on the same instance will not show the bar again.
            stop = true;
            GC.Collect();
        }
    }
}
