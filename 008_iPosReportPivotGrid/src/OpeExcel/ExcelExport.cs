/*
 * Writes the cells of a DevExpress pivot grid into a single GemBox worksheet and saves it as an
 * .xls or .xlsx file. SaveToXls builds the workbook and calls GenExcelFile. GenExcelFile reads the
 * row and column fields from cell (0,0), then runs the header writer and after it the body writer.
 * Both writers share one row cursor passed by ref, so each one moves it past the rows it filled
 * and the body starts directly below the header. Row-field labels take the leftmost columns, and
 * data cells sit to their right.
 */
using System;
using System.Windows.Forms;
using GemBox.Spreadsheet;
using DevExpress.XtraPivotGrid;
using System.Data;
namespace iPosReportPivotGrid.OpeExcel
{
  /// <summary>
  /// Excel导出类
  /// </summary>
  class ExcelExport
  {
    /// <summary>
    /// 导出到Excel文件
    /// </summary>
    /// <param name="filePath">Excel文件路径</param>
    /// <param name="privotGrid">透视图</param>
    /// <param name="isOpen">是否在导出后打开Excel</param>
    public static bool SaveToXls(string filePath, PivotGridControl privotGrid, bool isOpen, string sheetName)
    {
      // A null or empty path, or a missing grid, returns false before any workbook is created.
      if(string.IsNullOrEmpty(filePath)||privotGrid==null)
      {
        return false;
      }
      bool ret=true;
      ExcelFile ef=new ExcelFile();
      ExcelWorksheet sheet=ef.Worksheets.Add(sheetName);
      ret=GenExcelFile(sheet, privotGrid);
      try
      {
        // This is a substring test on the whole path, so any path that contains "xlsx" uses the
        // xlsx writer and every other path gets the legacy xls format.
        if(filePath.Contains("xlsx")){
            ef.SaveXlsx(filePath);
        }else{
            ef.SaveXls(filePath);
        }
      }
      catch
      {
        // Only errors raised while saving are caught here; errors thrown while filling the sheet
        // reach the caller.
        ret=false;
      }
      return ret;
    }
    /// <summary>
    /// 将透视图数据写出到工作表
    /// </summary>
    /// <param name="sheet">Excel工作表</param>
    /// <param name="privotGrid">Excel透视图</param>
    private static bool GenExcelFile(ExcelWorksheet sheet, PivotGridControl privotGrid)
    {
      bool ret=true;
      int colIndex=0, rowIndex=0;
      // Both field lists come from the info of cell (0,0), and every later step positions its
      // columns using these arrays.
      PivotGridField[] colFields=privotGrid.Cells.GetCellInfo(0,0).GetColumnFields();
      PivotGridField[] rowFields=privotGrid.Cells.GetCellInfo(0,0).GetRowFields();
      TryGenHead(sheet, privotGrid, rowFields, colFields,colIndex, ref  rowIndex);
      TryGenBody(sheet,privotGrid, rowFields, colFields,colIndex, ref rowIndex);
      return ret;
    }

    /// <summary>
    /// 生成Excel列名
    /// </summary>
    private static bool TryGenHead(ExcelWorksheet sheet, PivotGridControl privotGrid,
      PivotGridField[] rowFields, PivotGridField[] colFields, int startColIndex,
      ref int startRowIndex)
    {
      int headColIndex=0, headRowIndex=0;
      // This count is used only to set the width of the merged "合计" banner when there are no
      // column fields.
      int allFieldCount=privotGrid.Fields.GetVisibleFieldCount(PivotArea.DataArea);
      if(colFields.Length>0)
      {
        // Column-field headers start just after the row-label columns, so with 2 row fields they
        // begin at startColIndex+2.
        TryGenPivotHead(sheet, privotGrid, colFields, startColIndex+rowFields.Length, ref startRowIndex);
      }
      else
      {
        // With no column fields, one merged bold "合计" cell sits above the data columns. It is
        // allFieldCount wide and one row high, and it uses up one row of the cursor.
        headRowIndex=startRowIndex;
        headColIndex=startColIndex+rowFields.Length;
        startRowIndex++;
        GenPivotHeadMergeCell(sheet, headRowIndex, headColIndex,allFieldCount, 1,"合计");
      }
      // The field-name row lists the row-field names first, then one data-field name for each grid
      // column, read from that column's first cell.
      headColIndex=startColIndex;
      headRowIndex=startRowIndex;
      foreach(PivotGridField field in rowFields)
      {
        GenPivotHeadSingleCell(sheet, headRowIndex, headColIndex, field.FieldName.Trim());
        headColIndex++;
      }
      for(int i=0;i<privotGrid.Cells.ColumnCount;i++)
      {
        GenPivotHeadSingleCell(sheet, headRowIndex, headColIndex, privotGrid.Cells.GetCellInfo(i, 0).DataField.FieldName.Trim());
        headColIndex++;
      }
      startRowIndex++;
      return true;
    }

    /// <summary>
    /// 生成Excel透视列名
    /// </summary>
    private static bool TryGenPivotHead(ExcelWorksheet sheet,PivotGridControl privotGrid,
      PivotGridField[] colFields,int startColIndex,
      ref int startRowIndex)
    {
      int headColIndex=0, headRowIndex=0;
      int rowFieldsCount=colFields.Length;
      // Worked example starting at row 0 with 2 column fields: the names go in row 0, the values
      // fill rows 1–2 with one sheet column per grid column, and the cursor ends at 3.
      headRowIndex=startRowIndex;
      headColIndex=startColIndex;
      startRowIndex++;
      for(int i=0;i<rowFieldsCount;i++)
      {
        GenPivotHeadSingleCell(sheet, headRowIndex, headColIndex, colFields[i].FieldName.Trim());
        headColIndex++;
      }
      headColIndex=startColIndex;
      for(int i=0;i<privotGrid.Cells.ColumnCount;i++)
      {
        headRowIndex =startRowIndex;
        PivotCellEventArgs arg=privotGrid.Cells.GetCellInfo(i,0);
        for(int j=0;j<rowFieldsCount;j++)
        {
          object value=arg.GetFieldValue(colFields[j]);
          if(value!=null)
          {
              // MySqlDateTime values are written as their string, using the field's format string,
              // or the default pattern when the field has none.
              if (value.GetType() == typeof(MySql.Data.Types.MySqlDateTime))
              {
                  string fmts = "yyyy-mm-dd";
                  if (colFields[j].CellFormat!=null && colFields[j].CellFormat.FormatString.Length > 0)
                  {
                      fmts = colFields[j].CellFormat.FormatString;
                  }
                  GenPivotHeadSingleCell(sheet, headRowIndex, headColIndex, value.ToString(), fmts);
              }
              else
              {
                  GenPivotHeadSingleCell(sheet, headRowIndex, headColIndex, value);
              }
          }
          else
          {
            // A null value at the first level marks a total column and is labelled "合计"; a null at
            // any deeper level leaves the cell blank.
            if(j==0)
            {
              GenPivotHeadSingleCell(sheet, headRowIndex, headColIndex,"合计");
            }
          }
          headRowIndex++;
        }
        headColIndex++;
      }
      startRowIndex+=rowFieldsCount;
      return true;
    }

    /// <summary>
    /// 生成表格数据
    /// </summary>
    private static bool TryGenBody(ExcelWorksheet sheet,PivotGridControl privotGrid,
      PivotGridField[] rowFields,PivotGridField[] colFields,int startColIndex,
      ref int startRowIndex)
    {
      int rowIndex=0, colIndex=0;
      // Each grid row becomes one sheet row. The row-field values are written again for every
      // column of that row, landing in the same leftmost cells each time.
      for(int j=0;j<privotGrid.Cells.RowCount;j++)
      {
        rowIndex=startRowIndex;
        colIndex=startColIndex;
        for( int i=0; i<privotGrid.Cells.ColumnCount;i++)
        {
          PivotCellEventArgs arg = privotGrid.Cells.GetCellInfo(i, j);
          int k=0;
          foreach(PivotGridField field in rowFields)
          {
            object value=arg.GetFieldValue(field);
            if(value!=null)
            {
                if (value.GetType() == typeof(MySql.Data.Types.MySqlDateTime))
                {
                    string fmts = "yyyy-mm-dd";
                    if (field.CellFormat != null && field.CellFormat.FormatString.Length > 0)
                    {
                        fmts = field.CellFormat.FormatString;
                    }
                    GenPivotHeadSingleCell(sheet, rowIndex, colIndex + k, value.ToString(), fmts);
                }
                else
                {
                    GenPivotHeadSingleCell(sheet, rowIndex, colIndex + k, value);
                }
            }
            k++;
          }
          // After the loop k equals rowFields.Length, so grid column i lands at
          // startColIndex+rowFields.Length+i, lined up under the header written by TryGenHead.
          if(arg.Value!=null)
          {
              ExcelCell cell = sheet.Cells[rowIndex, colIndex + k + i];
              double ad;
              // Values that parse as a double are stored as numbers, for example "12.5" becomes
              // 12.5; any other value is stored as it is.
              if (double.TryParse(arg.Value.ToString(), out ad))
              {
                  cell.Value = ad;
              }
              else
              {
                  cell.Value = arg.Value;
              }
          }
        }
        startRowIndex++;
      }
      return true;
    }
    /// <summary>
    /// 添加表头列名的方法
    /// </summary>
    private static void GenPivotHeadSingleCell(ExcelWorksheet sheet,int rowIndex,int colIndex,object value)
    {
      ExcelCell cell=sheet.Cells[rowIndex,colIndex];
      // "@" is Excel's text number format, so header values keep their text form; the font is also
      // made bold.
      cell.Style.NumberFormat = "@";
      cell.Style.Font.Weight = GemBox.Spreadsheet.ExcelFont.BoldWeight;
      cell.Value=value;       
    }
      
    /// <summary>
    /// 添加表头列名的方法包含格式
    /// </summary>
    /// <param name="sheet">工作表</param>
    /// <param name="rowIndex">行标</param>
    /// <param name="colIndex">列标</param>
    /// <param name="value">列值</param>
    /// <param name="format">格式</param>
    private static void GenPivotHeadSingleCell(ExcelWorksheet sheet, int rowIndex, int colIndex, object value,string format)
    {
        ExcelCell cell = sheet.Cells[rowIndex, colIndex];
        // Works like the other overload, but applies the caller's number format instead of the
        // text format.
        cell.Style.NumberFormat = format;
        cell.Style.Font.Weight = GemBox.Spreadsheet.ExcelFont.BoldWeight;
        cell.Value = value;      
    }
      /// <summary>
      /// 合并单元格，并设置粗体
      /// </summary>
    private static void GenPivotHeadMergeCell(ExcelWorksheet sheet,int rowIndex,int colIndex,int width,int height,object value)
    {
      // GetSubrangeRelative takes the start cell, then the width, then the height; the whole range
      // is merged and styled as one cell.
      CellRange range=sheet.Cells.GetSubrangeRelative(rowIndex ,colIndex, width, height);
      range.Merged = true;
      range.Style.NumberFormat = "@";
      range.Style.Font.Weight = GemBox.Spreadsheet.ExcelFont.BoldWeight;
      range.Value=value;
    }
  }
}
