/*
 * Wraps a GemBox.ExcelLite workbook that is created empty in the constructor and tied to one file
 * path. Report code uses it to add or look up worksheets, write cells with fixed styles, merge
 * ranges, and then write the workbook out or read it back. Each write method fetches a cell or
 * range, sets its number format and font weight (400 for body values, 700 or a caller-given weight
 * for headings), and assigns the value last. Overloads that take no sheet act on the worksheet at
 * index 0, so at least one sheet must exist before they are called. Save and LoadExcel choose what
 * to do from the lowercased extension of the constructor's path.
 */
using System;
using System.Drawing;

namespace iPosReportPivotGrid.OpeExcel
{
    /// <summary>
    /// excel帮助类
    /// </summary>
    internal class ExcelHelper
    {
        /// <summary>
        /// 文件名
        /// </summary>
        private string _filePath = string.Empty;

        /// <summary>
        /// excel文件
        /// </summary>
        private GemBox.ExcelLite.ExcelFile _excelFile = null;
        /// <summary>
        /// 初始化excel文件
        /// </summary>
        public ExcelHelper(string filePath)
        {
            // The workbook starts with no sheets and nothing is read from filePath here; the path
            // is only used later by Save and LoadExcel.
            _excelFile = new GemBox.ExcelLite.ExcelFile();
            _filePath = filePath;
        }

        #region 添加一个Sheet页
        /// <summary>
        /// 根据sheet名创建获取sheet对象
        /// </summary>
        public GemBox.ExcelLite.ExcelWorksheet AddSheet(string sSheetName)
        {
            // The sheet is added by name and then fetched back by the same name through GetSheet,
            // so the caller gets the instance held in the workbook's collection.
            _excelFile.Worksheets.Add(sSheetName);

            return GetSheet(sSheetName);
        }
        #endregion

        #region 给一个单元格配置值
        /// <summary>
        /// 根据给定的行列号给对应的单元格配置值
        /// </summary>
        /// <param name="sheet">Sheet对象</param>
        /// <param name="rowIndex">指定的行</param>
        /// <param name="colIndex">指定的列</param>
        /// <param name="value">要写入的单元格的值</param>
        public void SetCellValue(GemBox.ExcelLite.ExcelWorksheet sheet, int rowIndex, int colIndex, object value)
        {
            // Null and DBNull values are skipped entirely, so the cell keeps whatever value and
            // style it already had; empty DataTable fields therefore leave blank cells.
            if (value == null || value == System.DBNull.Value)
                return;

            GemBox.ExcelLite.ExcelCell cell = sheet.Cells[rowIndex, colIndex];

            // The type match is exact. Only a string is given the text format "@" and trimmed,
            // e.g. "  A01 " is stored as "A01". Other types keep the cell's existing number
            // format.
            if (value.GetType() == typeof(string))
            {
                cell.Style.NumberFormat = "@";
                value = value.ToString().Trim();
            }
            else if (value.GetType() == typeof(DateTime))
            {
            }
            // Weight 400 is normal text, so a body value is written plain even if the cell was
            // bold before.
            cell.Style.Font.Weight = 400;

            cell.Value = value;//单元格中写入数据
        }

        /// <summary>
        /// 根据给定的行列号给对应的单元格配置值
        /// </summary>
        /// <param name="sheet">Sheet对象</param>
        /// <param name="rowIndex">指定的行</param>
        /// <param name="colIndex">指定的列</param>
        /// <param name="value">要写入的单元格的值</param>
        public void GenPivotHeadSingleCell(GemBox.ExcelLite.ExcelWorksheet sheet, int rowIndex, int colIndex, object value)
        {
            // Unlike SetCellValue there is no null check, so the value is assigned as given. The
            // cell is formatted as text and made bold (700) for pivot heading labels.
            GemBox.ExcelLite.ExcelCell cell = sheet.Cells[rowIndex, colIndex];

            cell.Style.NumberFormat = "@";
            cell.Style.Font.Weight = 700;

            cell.Value = value;//单元格中写入数据
        }
        #endregion

        #region 获取Sheet对象
        /// <summary>
        /// 根据sheet名获取对应的sheet对象
        /// </summary>
        public GemBox.ExcelLite.ExcelWorksheet GetSheet(string sSheetName)
        {
            // Looks the sheet up by name in the workbook's worksheet collection.
            return _excelFile.Worksheets[sSheetName];
        }

        /// <summary>
        /// 根据索引获取对应的sheet对象
        /// </summary>
        public GemBox.ExcelLite.ExcelWorksheet GetSheet(int index)
        {
            // Looks the sheet up by its position in the workbook's worksheet collection.
            return _excelFile.Worksheets[index];
        }
        #endregion

        #region 在指定的单元格写入数据

        /// <summary>
        /// 根据给定的行列号给对应的单元格配置值
        /// </summary>
        /// <param name="rowIndex">指定的行</param>
        /// <param name="colIndex">指定的列</param>
        /// <param name="value">要写入的单元格的值</param>
        public void SetCellValue(int rowIndex, int colIndex, object value)
        {
            // Always targets the first worksheet, then delegates to the sheet overload so the
            // null/DBNull skip and string trimming apply here too.
            GemBox.ExcelLite.ExcelWorksheet sheet = _excelFile.Worksheets[0];

            SetCellValue(sheet, rowIndex, colIndex, value);
        }

        /// <summary>
        /// 给sheet的合计行，加上特殊的样式
        /// </summary>
        public void SetCellValue_Head(int rowIndex, int colIndex, object value)
        {
            // Same styling as the sheet overload below, but fixed to the first worksheet. The cell
            // is centred both ways, formatted as text and made bold, and there is no null check.
            GemBox.ExcelLite.ExcelWorksheet sheet = _excelFile.Worksheets[0];
            GemBox.ExcelLite.ExcelCell cell = sheet.Cells[rowIndex, colIndex];

            cell.Style.HorizontalAlignment = GemBox.ExcelLite.HorizontalAlignmentStyle.Center;
            cell.Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;
            cell.Style.NumberFormat = "@";
            cell.Style.Font.Weight = 700;

            cell.Value = value;//单元格中写入数据
        }

        /// <summary>
        /// 给sheet的合计行，加上特殊的样式
        /// </summary>
        public void SetCellValue_Head(GemBox.ExcelLite.ExcelWorksheet sheet, int rowIndex, int colIndex, object value)
        {
            // Centres the cell horizontally and vertically, forces text format and weight 700,
            // then stores the value unchanged, including null.
            GemBox.ExcelLite.ExcelCell cell = sheet.Cells[rowIndex, colIndex];

            cell.Style.HorizontalAlignment = GemBox.ExcelLite.HorizontalAlignmentStyle.Center;
            cell.Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;
            cell.Style.NumberFormat = "@";
            cell.Style.Font.Weight = 700;

            cell.Value = value;//单元格中写入数据
        }


        /// <summary>
        /// 给sheet的合计行，加上特殊的样式
        /// </summary>
        private void SetCellValue(GemBox.ExcelLite.ExcelWorksheet sheet, int rowIndex, int colIndex, object value, string format)
        {
            // The caller supplies the number format while the weight stays fixed at 700; the value
            // is not trimmed or checked for null.
            GemBox.ExcelLite.ExcelCell cell = sheet.Cells[rowIndex, colIndex];

            cell.Style.NumberFormat = format;
            cell.Style.Font.Weight = 700;

            cell.Value = value;//单元格中写入数据
        } 

        #endregion

        #region 合并单元格

        /// <summary>
        /// 合并单元格
        /// </summary>
        /// <param name="sheet">Sheet对象</param>
        /// <param name="rowIndex">指定的行</param>
        /// <param name="colIndex">指定的列</param>
        /// <param name="value">要写入的单元格的值</param>
        public void UniteCells(GemBox.ExcelLite.ExcelWorksheet sheet, int rowIndex, int colIndex, int width, int height, object value)
        {
            // The range starts at rowIndex, colIndex and spans width and height in the order
            // passed. It is merged before styling, and the value is assigned to the whole range so
            // it shows once in the merged block.
            GemBox.ExcelLite.CellRange range = sheet.Cells.GetSubrangeRelative(rowIndex, colIndex, width, height);
            range.Merged = true;//合并单元格

            range.Style.HorizontalAlignment = GemBox.ExcelLite.HorizontalAlignmentStyle.Center;
            range.Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;
            range.Style.NumberFormat = "@";
            range.Style.Font.Weight = 700;

            range.Value = value;//设置制定范围的值
        }

        /// <summary>
        /// 合并单元格
        /// </summary>
        /// <param name="sheet">Sheet对象</param>
        /// <param name="rowIndex">指定的行</param>
        /// <param name="colIndex">指定的列</param>
        /// <param name="value">要写入的单元格的值</param>
        public void UniteCells(GemBox.ExcelLite.ExcelWorksheet sheet, int rowIndex, int colIndex, int width, int height, object value, int font)
        {
            // Identical to the overload above except the font weight comes from the caller, e.g.
            // 400 for plain or 700 for bold.
            GemBox.ExcelLite.CellRange range = sheet.Cells.GetSubrangeRelative(rowIndex, colIndex, width, height);
            range.Merged = true;//合并单元格

            range.Style.HorizontalAlignment = GemBox.ExcelLite.HorizontalAlignmentStyle.Center;
            range.Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;
            range.Style.NumberFormat = "@";
            range.Style.Font.Weight = font;

            range.Value = value;//设置制定范围的值
        } 

        /// <summary>
        /// 根据给定的行列号给对应的单元格配置值
        /// </summary>
        /// <param name="sheet">Sheet对象</param>
        /// <param name="rowIndex">指定的行</param>
        /// <param name="colIndex">指定的列</param>
        /// <param name="value">要写入的单元格的值</param>
        public void SetPerCellValue(GemBox.ExcelLite.ExcelWorksheet sheet, int rowIndex, int colIndex, object value)
        {
            // Null and DBNull are skipped the same way as in SetCellValue, leaving the cell
            // untouched.
            if (value == null || value == System.DBNull.Value)
                return;

            GemBox.ExcelLite.ExcelCell cell = sheet.Cells[rowIndex, colIndex];

            // A string value is only trimmed here; the percent format set in this branch is set
            // again below for every type.
            if (value.GetType() == typeof(string))
            {
                cell.Style.NumberFormat = "0.00%";
                value = value.ToString().Trim();
            }
            else if (value.GetType() == typeof(DateTime))
            {
            }
            // Every value that gets this far is shown with "0.00%", so a numeric 0.1234 displays
            // as 12.34%. A string stays text, so the format does not change how it looks.
            cell.Style.NumberFormat = "0.00%";
            cell.Style.Font.Weight = 400;

            cell.Value = value;//单元格中写入数据
        } 
        #endregion

        #region 保存Excel文件
        /// <summary>
        /// 保存Excel文件到指定的文件
        /// </summary>
        public void Save()
        {
            try
            {
                // The extension is lowercased with the invariant culture so ".XLS" and ".xls"
                // match. A path with any other extension, or none, falls to the default branch,
                // and nothing is written and no error is raised.
                string sExt = System.IO.Path.GetExtension(_filePath).ToLower(System.Globalization.CultureInfo.InvariantCulture);

                switch (sExt)
                {
                    // Both recognised extensions go through SaveXls with the path exactly as
                    // given.
                    case ".xlsx":
                        _excelFile.SaveXls(_filePath);
                        break;
                    case ".xls":
                        _excelFile.SaveXls(_filePath);
                        break;
                    default:

                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        } 
        #endregion

        #region 读取Excel
        /// <summary>
        /// 读取Excel文件
        /// </summary>
        public void LoadExcel()
        {
            // Uses the same extension switch as Save. An unrecognised extension leaves the
            // workbook as it was, which is empty if nothing was added.
            string sExt = System.IO.Path.GetExtension(_filePath).ToLower(System.Globalization.CultureInfo.InvariantCulture);

            switch (sExt)
            {
                case ".xlsx":
                    // The .xlsx case passes XlsOptions.None explicitly, while .xls uses the
                    // overload that takes only the path.
                    _excelFile.LoadXls(_filePath, GemBox.ExcelLite.XlsOptions.None);
                    break;
                case ".xls":
                    _excelFile.LoadXls(_filePath);
                    break;
                default:

                    break;
            }
        }
        #endregion

        #region 获取Excel数据
        /// <summary>
        /// 读取Excel的值
        /// </summary>
        public object GetValue(int rowIndex, int colIndex)
        {
            // Reads from the first worksheet and returns the raw stored object without any
            // conversion.
            GemBox.ExcelLite.ExcelWorksheet sheet = _excelFile.Worksheets[0];

            return sheet.Cells[rowIndex, colIndex].Value;
        }

        /// <summary>
        /// 读取Excel的值
        /// </summary>
        public object GetValue(string sSheetName, int rowIndex, int colIndex)
        {
            // Finds the sheet by name and then the cell; the sheet name must match one that was
            // added or loaded.
            return _excelFile.Worksheets[sSheetName].Cells[rowIndex, colIndex].Value;
        }

        /// <summary>
        /// 读取Excel的值
        /// </summary>
        public object GetValue(GemBox.ExcelLite.ExcelWorksheet sheet, int rowIndex, int colIndex)
        {
            // No formatting is applied, so a string written through SetCellValue comes back
            // already trimmed.
            return sheet.Cells[rowIndex, colIndex].Value;
        } 
        #endregion
    }
}
