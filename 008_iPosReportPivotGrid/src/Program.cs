/*
 * Starts the Windows Forms app and alternates the login dialog with the main form until one of
 * them returns something other than OK.
 */
using System;
using System.Windows.Forms;

namespace iPosReportPivotGrid
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The same Login instance is shown again on every pass.
            Login main = new Login();

            DialogResult result = DialogResult.OK;
            while (result == DialogResult.OK)
            {
                // Reset first so the loop ends unless Main closes with OK.
                result = DialogResult.Cancel;
                if (main.ShowDialog() == DialogResult.OK)
                {
                    Main frm = new Main();
                    result = frm.ShowDialog();
                }
                else
                {
                    Application.Exit();
                }
            }
        }
    }
}
