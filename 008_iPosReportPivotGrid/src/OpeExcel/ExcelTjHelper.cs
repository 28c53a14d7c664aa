/*
 * Exports report data to an Excel file chosen through a save dialog, then offers to open the saved
 * file. ExceltHelperReport shows a marquee wait bar while HelperReport writes a caption row and
 * the table's rows through ExcelHelper. GridControlExcel instead lets the grid control export
 * itself as .xlsx or .xls. Both catch every exception, so a failed export ends without a prompt or
 * a message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using iPosReportPivotGrid.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;

namespace iPosReportPivotGrid.OpeExcel
{
    public static class ExcelTjHelper // BSExcelHelper V1.0
    {
        /// <summary>
        /// 导出 - Excel
        /// </summary>
        /// <param name="dtTb">Datatable数据源</param>
        /// <param name="fields">要导出的字段</param>
        /// <param name="iCol">导出字段数</param>
        public static void ExceltHelperReport(DataTable dtTb, string sSheetName, List<PrintFld> fields,int iCol)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "导出Excel";
            sfd.Filter = "xls文件(*.xls)|*.xls|xlsx文件(*.xlsx)|*.xlsx";
            // Cancelling the dialog ends the method without exporting.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                frmLoadWait frm = new frmLoadWait();
                string Mes = "导出成功!";
                frm.Start();
                try
                {
                    HelperReport(sSheetName, sfd.FileName, dtTb, fields,iCol);
                    // The open prompt appears before the finally block runs, so the wait bar stays
                    // on screen until the user answers it.
                    if (XtraMessageBox.Show("导出成功!是否打开此文件", "文件操作",
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        Process myProcess = new Process();
                        ProcessStartInfo myProcessStartInfo = new ProcessStartInfo(sfd.FileName);
                        myProcess.StartInfo = myProcessStartInfo;
                        myProcess.Start();
                    }
                }
                catch (Exception err)
                {
                    // The error text is kept in Mes; the method shows nothing and returns
                    // normally.
                    Mes = err.Message;
                }
                finally
                {
                    frm.Abort();
                    System.Threading.Thread.Sleep(10);
                }
            }
        }

        /// <summary>
        /// 导出 - Excel  gridControlExport
        /// </summary>
        /// <param name="sSheetName"></param>
        /// <param name="gridControl1"></param>
        /// <param name="gridView1"></param>
        public static void GridControlExcel(string sSheetName, GridControl gridControl1, GridView gridView1)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "导出Excel";
            sfd.Filter = "xls文件(*.xls)|*.xls|xlsx文件(*.xlsx)|*.xlsx";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    XlsxExportOptions xlsExportOptions1 = new XlsxExportOptions();
                    xlsExportOptions1.SheetName = sSheetName;
                    xlsExportOptions1.ShowGridLines = true;

                    // These view options are changed before the export and stay changed on the
                    // view afterwards.
                    gridView1.OptionsPrint.AutoWidth = false;
                    gridView1.OptionsPrint.PrintHeader = false;
                    gridView1.OptionsMenu.EnableColumnMenu = false;

                    // The format depends on whether the full path contains "xlsx" anywhere:
                    // "C:\xlsx\a.xls" goes to ExportToXlsx and "C:\data\a.xls" goes to
                    // ExportToXls. ExportToXls receives no options, so the sheet name applies only
                    // to xlsx.
                    if (sfd.FileName.Contains("xlsx"))
                    {
                        gridControl1.ExportToXlsx(sfd.FileName, xlsExportOptions1);
                    }
                    else
                        gridControl1.ExportToXls(sfd.FileName);

                    if (XtraMessageBox.Show("导出成功!是否打开此文件", "文件操作",
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        Process myProcess = new Process();
                        ProcessStartInfo myProcessStartInfo = new ProcessStartInfo(sfd.FileName);
                        myProcess.StartInfo = myProcessStartInfo;
                        myProcess.Start();
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    System.Threading.Thread.Sleep(10);
                }
            }
        }

        /// <summary>
        /// Excel辅助方法
        /// </summary>
        /// <param name="sSheetName">sheet名</param>
        /// <param name="sFilePath">sheet对应文件</param>
        /// <param name="dtTb">数据源</param>
        /// <param name="iCol">导出列数</param>
        private static void HelperReport(string sSheetName, string sFilePath, DataTable dtTb, List<PrintFld> fields,int iCol)
        {
            int i = 0;
            int j;
            var _excelHelper = new ExcelHelper(sFilePath);

            _excelHelper.AddSheet(sSheetName);

            //++表头
            int r=0;
            // Captions fill row 0 sorted by AreaIndex: fields with indexes 2, 0, 1 and captions C,
            // A, B give A, B, C across columns 0 to 2.
            foreach (var o in fields.OrderBy(o => o.AreaIndex))  // 升序
            {
                _excelHelper.SetCellValue(0, r, o.Caption);
                r++;
            }

            // Data starts at row 1 and copies the first iCol columns by position, not by field, so
            // the table's column order must match the caption order. An empty table yields only
            // the caption row, and an iCol above the column count throws, which the caller's catch
            // absorbs.
            for (j = 0; j < dtTb.Rows.Count; j++)
            {
                for (i = 0; i < iCol; i++)
                {
                    _excelHelper.SetCellValue(j + 1, i, dtTb.Rows[j][i]);
                }
            }
            
            _excelHelper.Save();
        }
    }
}
