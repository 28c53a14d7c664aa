/*
 * Exports a pivot grid to an Excel file chosen by the user and offers to open it, with helpers
 * that lay out header names and table data on a worksheet. The public method asks for a save path,
 * shows a wait form while ExcelExport.SaveToXls writes the grid, and then asks whether to open the
 * file. The private helpers build a header map from the grid's row fields and column data fields,
 * write its values across row 0, and place each DataTable value under the header whose value
 * matches its column name. ExportHead and ExportBody write through the shared static _excelHelper,
 * which must be assigned before they run.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using GemBox.Spreadsheet;
using iPosReportPivotGrid.Common;
using IPOS_Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;

namespace iPosReportPivotGrid.OpeExcel
{
    public static class ExcelDataToHelper
    {
        static string _sFilePath = string.Empty;  //Excel文档路径+文件名
        static ExcelHelper _excelHelper = null;
        static IDictionary<string, string> headCol = new Dictionary<string, string>();

        public static void ExceltHelperGrid(
            PivotGridControl pivotGridControl1,DataTable dtTb, string sSheetName)
        {
            var saveFileDialog1 = new SaveFileDialog
            {
                Title = "导出Excel",
                Filter = "xls文件(*.xls)|*.xls|xlsx文件(*.xlsx)|*.xlsx",
                RestoreDirectory = true
            };//保存文件
            var openFileDialog1 = new OpenFileDialog();//打开文件
            // Cancelling the dialog skips the export entirely, so no file is written and no wait
            // form appears.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                
                var frm = new frmLoadWait();
                String strMsg = "导出成功!";

                // The wait form is started before the export and aborted in finally, so it closes
                // whether SaveToXls succeeds or throws.
                frm.Start();
                try
                {
                    ExcelExport.SaveToXls(saveFileDialog1.FileName, pivotGridControl1, true, sSheetName);
                    // The open prompt is reached only when SaveToXls returns without throwing.
                    if (XtraMessageBox.Show("导出成功!是否打开此文件", "文件操作",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        var proc = new Process {StartInfo = new ProcessStartInfo(saveFileDialog1.FileName)};
                        proc.Start();
                    }
                }
                catch (Exception ex)
                {

                    // Any export or open error is caught here, so the exception does not reach the
                    // caller.
                    strMsg = ex.Message;
                }
                finally
                {
                    frm.Abort();
                    System.Threading.Thread.Sleep(10);
                }
            }
        }

        /// <summary>
        /// 获取查询表头
        /// </summary>
        /// <param name="pivotGridControl1"> </param>
        /// <returns>表头Key：DataTable表头名 Value：表格表头名</returns>
        private static IDictionary<string, string> GatherHeaderColumns(PivotGridControl pivotGridControl1)
        {
            var result = new Dictionary<string, string>();
            // The row fields reported for cell (0,0) become the first entries, with key and value
            // both set to the field name and null entries skipped.
            var fields = ((PivotCellBaseEventArgs)pivotGridControl1.Cells.GetCellInfo(0, 0)).GetRowFields();
            foreach (var field in fields)
            {
                if(field==null)
                    continue;

                result.Add(field.FieldName,field.FieldName);
            }

            // After the row fields, one entry is added per grid column, named after the data field
            // of that column's cell in row 0.
            for (var i = 0; i < pivotGridControl1.Cells.ColumnCount; i++)
            {

                result.Add(((PivotCellBaseEventArgs)pivotGridControl1.Cells.GetCellInfo(i, 0)).DataField.FieldName,
                                   ((PivotCellBaseEventArgs) pivotGridControl1.Cells.GetCellInfo(i, 0)).DataField.FieldName);
            }
            return result;
        }

        /// <summary>
        /// 导出报表表头部分
        /// </summary>
        /// <param name="workSheet">ExcelWorksheet</param>
        /// <param name="headerCols">Grid表头集合（表格表头名：DataTable表头名）</param>
        private static void ExportHead(GemBox.ExcelLite.ExcelWorksheet workSheet, IDictionary<string, string> headerCols)
        {
            // Headers go on row 0, one column per entry in enumeration order; three entries fill
            // columns 0, 1 and 2.
            var iCol = 0;
            var iRow = 0;
            foreach (var col in headerCols)
            {
                _excelHelper.GenPivotHeadSingleCell(workSheet, iRow, iCol, col.Value);
                iCol++;
            }
        }

        /// <summary>
        /// 导出报表数据部分
        /// </summary>
        /// <param name="workSheet">ExcelWorksheet</param>
        /// <param name="dtSource">查询结果数据</param>
        /// <param name="startRow">起始行</param>
        /// <param name="headerCols">表头集合</param>
        private static void ExportBody(GemBox.ExcelLite.ExcelWorksheet workSheet,
            DataTable dtSource, int startRow, IDictionary<string, string> headerCols)
        {
            var startCol = 0;
            for(var i = 0; i < dtSource.Rows.Count; i++)//Grid数据行
            {
                for(var j = 0; j < dtSource.Columns.Count; j++)//数据查询结果集列
                {
                    // The target column is the header's position: with header values A, B, C, a
                    // DataTable column named B lands in column startCol+1 on row startRow+i, and a
                    // column with no matching header is not written.
                    var index = 0;
                    foreach(var col1 in headerCols)
                    {
                        if (col1.Value.Equals(dtSource.Columns[j].ColumnName ))
                        {
                            _excelHelper.SetCellValue(workSheet, startRow + i, startCol + index,
                                dtSource.Rows[i][j]);
                        }
                        index++;
                    }
                }
            }
        }
    }
}
