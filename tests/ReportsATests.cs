/*
 * Tests six reporting forms against one shared set of database rows. The constructor deletes and
 * then reinserts two shops, two goods, two sizes, two payment methods, two receipts, stock on
 * hand, movements before, during and after March, and a stock count, and then signs in. Dispose
 * deletes the same rows again. Each test shows a form, sets its dates and shop filter through Ui,
 * runs its query handler, and waits until the bound source is a DataTable and the form's state
 * flag is false. Pivot values are read through Cell, which scans every cell for matching row and
 * column field values. Exported workbooks are read back with NPOI.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using iPosReportPivotGrid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Tests
{
    /// <summary>Reports A (TerminalSalesDetailForm, FrmBLYJXCSJFXReport, FrmBLYSPSXMXReport, FrmKCZSJFXReport,
    /// FrmKCZTJReport, FrmPdSjFXReport) on rows they insert: two shops 910001/910002, two goods, sizes M/L.</summary>
    public class ReportsATests : IDisposable
    {
        /// <summary>
        /// Keyed on the 9100xx ids, with child tables matched on pid, dj_id or zd_id. The
        /// constructor runs it before inserting, so each run starts from the same rows even if an
        /// earlier run left some behind.
        /// </summary>
        const string Cleanup =
            "DELETE FROM com_base_quyu WHERE Id = 910001; DELETE FROM com_base_khxz2ywxz WHERE Id = 910001; DELETE FROM com_base_kehu WHERE Id IN (910001, 910002);" +
            "DELETE FROM com_base_shangpin WHERE Id IN (910001, 910002); DELETE FROM com_base_guige1 WHERE Id = 910001; DELETE FROM com_base_guige2 WHERE Id IN (910001, 910002);" +
            "DELETE FROM ipos_kuwei WHERE Id = 910001; DELETE FROM ipos_jsfs WHERE Id IN (910001, 910002); DELETE FROM ipos_qtlsd WHERE Id IN (910001, 910002);" +
            "DELETE FROM ipos_qtlsdmx WHERE pid IN (910001, 910002); DELETE FROM ipos_qtlsdjs WHERE pid IN (910001, 910002); DELETE FROM ipos_spkcb WHERE zd_id IN (910001, 910002);" +
            "DELETE FROM ipos_zdjhdtj WHERE zd_id = 910001; DELETE FROM ipos_qtlsdtj WHERE zd_id = 910001; DELETE FROM ipos_xsj_01 WHERE zd_id = 910001;" +
            "DELETE FROM ipos_pdrwd WHERE Id = 910001; DELETE FROM ipos_zdpdd WHERE Id = 910001; DELETE FROM ipos_zdpddmx WHERE dj_id = 910001;";

        /// <summary>
        /// xUnit creates a new instance for each test, so this insertion and the deletion in
        /// Dispose surround every single test.
        /// </summary>
        public ReportsATests()
        {
            // The four Day values bind to @p0 through @p3 in order. @p0 is 03-02 (receipts and the
            // March movements), @p1 is 02-20 (before the range), @p2 is 03-05 (the count task) and
            // @p3 is 04-05 (after the range).
            Db.Exec(Cleanup +
                "INSERT INTO com_base_quyu VALUES (910001, 'Q91', '华东区', '');" +
                "INSERT INTO com_base_khxz2ywxz VALUES (910001, '专卖', '直营店');" +
                "INSERT INTO com_base_kehu (Id, pid, khdm, khmc, xzdm, qy_id, jgsd2) VALUES (910001, 1, 'T910001', '店A', 910001, 910001, 4), (910002, 1, 'T910002', '店B', 910001, 910001, 4);" +
                "INSERT INTO com_base_shangpin (Id, spdm, spmc, bzsj) VALUES (910001, 'S910001', '衬衫', 100), (910002, 'S910002', '裤子', 200);" +
                "INSERT INTO com_base_guige1 VALUES (910001, 'C01', '红');" +
                "INSERT INTO com_base_guige2 VALUES (910001, 'M', 'M码', 1, 1), (910002, 'L', 'L码', 1, 2);" +
                "INSERT INTO ipos_kuwei VALUES (910001, 'K91', '主仓');" +
                "INSERT INTO ipos_jsfs (Id, jsdm, jsmc, jslb) VALUES (910001, '901', '现金', 0), (910002, '902', '银行卡', 1);" +
                // receipts: A sells 2 S910001 (180) and 1 S910002 (200), paid 300 cash + 80 card; B sells 3 S910001 (300) for cash
                "INSERT INTO ipos_qtlsd (Id, djbh, zd_id, org_id, rq, yyrq, zdrq, xslx, ydjh) VALUES (910001, 'LS910001', 910001, 1, @p0, @p0, @p0, 0, '0'), (910002, 'LS910002', 910002, 1, @p0, @p0, @p0, 0, '0');" +
                "INSERT INTO ipos_qtlsdmx (Id, pid, sp_id, spdm, spmc, gg1_id, gg2_id, sl, ckj, dj, zk, je, xnje, kl, cbj, zdcx_id, kb_id) VALUES" +
                " (910001, 910001, 910001, 'S910001', '衬衫', 910001, 910001, 2, 100, 90, 0.9, 180, 0, 0.3, 40, 0, 0), (910002, 910001, 910002, 'S910002', '裤子', 910001, 910002, 1, 200, 200, 1, 200, 0, 0.3, 80, 0, 0)," +
                " (910003, 910002, 910001, 'S910001', '衬衫', 910001, 910002, 3, 100, 100, 1, 300, 0, 0.3, 40, 0, 0);" +
                "INSERT INTO ipos_qtlsdjs (Id, pid, js_id, je) VALUES (910001, 910001, 910001, 300), (910002, 910001, 910002, 80), (910003, 910002, 910001, 300);" +
                // stock on hand: A 5 M + 3 L of S910001, B 4 L of S910002
                "INSERT INTO ipos_spkcb (zd_id, sp_id, spdm, spmc, gg1_id, gg1dm, gg1mc, gg2_id, gg2dm, gg2mc, sl, sl_2) VALUES" +
                " (910001, 910001, 'S910001', '衬衫', 910001, 'C01', '红', 910001, 'M', 'M码', 5, 0), (910001, 910001, 'S910001', '衬衫', 910001, 'C01', '红', 910002, 'L', 'L码', 3, 0)," +
                " (910002, 910002, 'S910002', '裤子', 910001, 'C01', '红', 910002, 'L', 'L码', 4, 0);" +
                // A's movements: 10 in before March, 5 in and 2 sold in March, 7 in after March
                "INSERT INTO ipos_zdjhdtj (org_id, zd_id, sp_id, spdm, spmc, gg1_id, gg2_id, sl, je, qrrq, djlx, qr) VALUES" +
                " (1, 910001, 910001, 'S910001', '衬衫', 910001, 910001, 10, 1000, @p1, 0, 1), (1, 910001, 910001, 'S910001', '衬衫', 910001, 910001, 5, 500, @p0, 0, 1), (1, 910001, 910001, 'S910001', '衬衫', 910001, 910001, 7, 700, @p3, 0, 1);" +
                "INSERT INTO ipos_qtlsdtj (org_id, zd_id, sp_id, spdm, spmc, gg1_id, gg2_id, sl, je, qrrq, qr) VALUES (1, 910001, 910001, 'S910001', '衬衫', 910001, 910001, 2, 180, @p0, 1);" +
                // stock count on 03-05: 8 counted against 10 on the books
                "INSERT INTO ipos_pdrwd VALUES (910001, 'RW910001', @p2, '');" +
                "INSERT INTO ipos_zdpdd (Id, pid, djbh, zd_id, kw_id, quwei, qr, zf) VALUES (910001, 910001, 'PD910001', 910001, 910001, 'A', 1, 0);" +
                "INSERT INTO ipos_zdpddmx (Id, dj_id, sp_id, spdm, spmc, gg1_id, gg2_id, sl, sl_1, sl_2, ckj, dj) VALUES (910001, 910001, 910001, 'S910001', '衬衫', 910001, 910001, 8, 10, -2, 100, 90);",
                Day(3, 2), Day(2, 20), Day(3, 5), Day(4, 5));
            Ui.SignIn("admin", "admin", "000");
        }

        public void Dispose()
        {
            Db.Exec(Cleanup);
        }

        static int Day(int month, int day)
        {
            // Turns midnight of the given day in 2026 into the integer form that the rq, qrrq and
            // zdrq columns hold.
            return IPOS_Common.ComputerParameter.ConvertDateTimeInt(new DateTime(2026, month, day));
        }

        static void SetDates(object form, DateTime begin, DateTime end)
        {
            Ui.Get<DateEdit>(form, "DateBegin").EditValue = begin;
            Ui.Get<DateEdit>(form, "DateEnd").EditValue = end;
        }

        /// <summary>Runs the form's query button and pumps messages until its background query has bound.</summary>
        static void Query(object form, string button, Func<object> bound)
        {
            // Calls the named click handler with a null sender. Requiring the state flag as well
            // as a DataTable keeps a re-query from passing on the table that the previous query
            // bound.
            Ui.Call(form, button, null, EventArgs.Empty);
            Ui.WaitFor(() => bound() is DataTable && !Ui.Get<bool>(form, "state"));
        }

        /// <summary>The data field's value in the first row with rowValue in one of its row fields and the
        /// column with colValue in one of its column fields (null: the grand total).</summary>
        static decimal Cell(PivotGridControl pivot, string dataField, object rowValue, object colValue = null)
        {
            // Scans row by row and then column by column, so the first match in that order is
            // returned. A total row, whose row fields carry no value, matches only when rowValue
            // is null.
            PivotGridCells cells = pivot.Cells;
            for (int j = 0; j < cells.RowCount; j++)
                for (int i = 0; i < cells.ColumnCount; i++)
                {
                    // GetCellInfo takes the column index first and the row index second.
                    PivotCellEventArgs c = cells.GetCellInfo(i, j);
                    PivotGridField[] rows = c.GetRowFields(), cols = c.GetColumnFields();
                    if (c.DataField.FieldName == dataField && Matches(c, rows, rowValue) && Matches(c, cols, colValue))
                        return Convert.ToDecimal(c.Value);
                }
            // Throws rather than returning zero, so a missing cell fails the test and names the
            // field and values it looked for.
            throw new Exception("no cell " + dataField + " " + rowValue + " " + colValue);
        }

        /// <summary>Some of the fields has the value; for null, none has one (a grand total).</summary>
        static bool Matches(PivotCellEventArgs c, PivotGridField[] fields, object value)
        {
            // With null, All over an empty field array is true, so a cell in an area with no
            // fields also counts as a total. Equals compares boxed values, so the value passed in
            // must have the field's own type, such as the string shop codes.
            return value == null ? fields.All(f => c.GetFieldValue(f) == null) : fields.Any(f => Equals(c.GetFieldValue(f), value));
        }

        static ISheet ReadSheet(string file)
        {
            // HSSFWorkbook reads the whole .xls into memory, so the sheet stays usable after the
            // stream closes.
            using (FileStream fs = File.OpenRead(file))
                return new HSSFWorkbook(fs).GetSheetAt(0);
        }

        static string Text(ISheet sheet, int row, int col)
        {
            // A missing row or cell reads as "", so lookups past the data compare as no match
            // instead of throwing.
            ICell cell = sheet.GetRow(row)?.GetCell(col);
            return cell == null ? "" : cell.ToString();
        }

        [Fact]
        public void TerminalSalesDetailSumsPerShopAndKeepsAnAscendingShopCodeSort()
        {
            using (var form = new TerminalSalesDetailForm())
            {
                form.Show();
                SetDates(form, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));
                Ui.Set(form, "sKehu", "910001,910002");
                var pivot = Ui.Get<PivotGridControl>(form, "pivotGridControl1");
                Query(form, "simpleButton1_Click", () => pivot.DataSource);
                // 380 is A's line amounts 180 + 200, and 400 is its reference amounts 2 × 100 + 1
                // × 200. 3 is B's quantity, and 680 is the grand total 380 + 300.
                Assert.Equal(380m, Cell(pivot, "实际金额", "T910001"));
                Assert.Equal(400m, Cell(pivot, "参考金额", "T910001"));
                Assert.Equal(3m, Cell(pivot, "数量", "T910002"));
                Assert.Equal(680m, Cell(pivot, "实际金额", null));
                // sort by 实际金额: 终端代码 ascending puts B (300) before A (380)
                Ui.Get<ComboBoxEdit>(form, "icbField").SelectedIndex = 1;
                // Choosing the second entry sorts the shop code field by its summary, and the
                // direction stays ascending.
                Assert.Equal(PivotSortOrder.Ascending, pivot.Fields["终端代码"].SortOrder);
                // Cell (0, 0) is the first column of the first row, so its shop code shows which
                // shop sorts first.
                PivotCellEventArgs first = pivot.Cells.GetCellInfo(0, 0);
                Assert.Equal("T910002", first.GetFieldValue(pivot.Fields["终端代码"]));
            }
        }

        [Fact]
        public void BlyJxcSplitsOpeningAndPeriodUpToTheEndDateByConfirmation()
        {
            // Adds a shop price of 88, valid from 0 to 2000000000, and a receipt of 4 on 03-10
            // with qr 0. Only the 未确认 choice below counts that receipt.
            Db.Exec("INSERT INTO ipos_xsj_01 (zd_id, sp_id, xsj, begintime, endtime) VALUES (910001, 910001, 88, 0, 2000000000);" +
                    "INSERT INTO ipos_zdjhdtj (org_id, zd_id, sp_id, spdm, spmc, gg1_id, gg2_id, sl, je, qrrq, djlx, qr) VALUES (1, 910001, 910001, 'S910001', '衬衫', 910001, 910001, 4, 400, @p0, 0, 0);", Day(3, 10));
            using (var form = new FrmBLYJXCSJFXReport())
            {
                form.Show();
                SetDates(form, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));
                Ui.Set(form, "sKehu", "910001");
                Ui.Get<CheckEdit>(form, "chkXXJ").Checked = true;
                var pivot = Ui.Get<PivotGridControl>(form, "pivotGridControl1");
                Query(form, "simpleButton1_Click", () => pivot.DataSource);
                // Opening stock is the 10 confirmed on 02-20, before the begin date, and its 1000
                // comes from that row's je.
                Assert.Equal(10m, Cell(pivot, "数量", "T910001", "0-期初"));
                Assert.Equal(1000m, Cell(pivot, "实际金额", "T910001", "0-期初"));
                // The 5 received on 03-02 fall inside the period; the 2 sold that day appear as -2
                // under 5-零售.
                Assert.Equal(5m, Cell(pivot, "数量", "T910001", "1-配入"));
                Assert.Equal(-2m, Cell(pivot, "数量", "T910001", "5-零售"));
                Assert.Equal(13m, Cell(pivot, "数量", "T910001"));        // the 7 received in April are after the end date
                Assert.Equal(880m, Cell(pivot, "参考金额", "T910001", "0-期初")); // the shop's current price 88 from ipos_xsj_01
                // 1300 is the net quantity 13 times the goods' bzsj of 100.
                Assert.Equal(1300m, Cell(pivot, "标准金额", "T910001"));
                // 未确认: only the unconfirmed receipt of 03-10
                Ui.Get<ComboBoxEdit>(form, "cmbRkZt").SelectedIndex = 0;
                Query(form, "simpleButton1_Click", () => pivot.DataSource);
                // 4 is the unconfirmed receipt alone; every confirmed movement drops out.
                Assert.Equal(4m, Cell(pivot, "数量", "T910001"));
            }
        }

        [Fact]
        public void BlySpsxmxListsLinesWithTheReceiptsCashOnce()
        {
            using (var form = new FrmBLYSPSXMXReport())
            {
                form.Show();
                // A single day, 03-02, covers both receipts.
                SetDates(form, new DateTime(2026, 3, 2), new DateTime(2026, 3, 2));
                Ui.Set(form, "sKehu", "910001,910002");
                Query(form, "simpleButton1_Click", () => Ui.Get<GridControl>(form, "gridTb1").DataSource);
                // Sorting by receipt number and then goods code gives A's two lines and then B's
                // one.
                DataRow[] rows = ((DataTable)Ui.Get<GridControl>(form, "gridTb1").DataSource).Select("", "djbh, spdm");
                Assert.Equal(new[] { "S910001", "S910002", "S910001" }, rows.Select(r => r["spdm"].ToString()));
                Assert.Equal(126m, rows[0]["jsje"]);   // (1 - 0.3) * 180
                Assert.Equal(86m, rows[0]["ml"]);      // 126 - 40
                // Cells that do not parse, such as DBNull, add zero, so only the line that carries
                // each receipt's payment contributes.
                Func<string, decimal> total = col => rows.Sum(r => decimal.TryParse(r[col].ToString(), out decimal d) ? d : 0);
                Assert.Equal(600m, total("xianjin"));  // 300 per receipt, not per line
                // 80 is A's single payment through method 910002, 银行卡.
                Assert.Equal(80m, total("posje"));
            }
        }

        [Fact]
        public void KczsjfxShowsStockPerShopAndExportsThePivot()
        {
            using (var form = new FrmKCZSJFXReport())
            {
                form.Show();
                // No dates are set; the figures come from the stock on hand in ipos_spkcb.
                Ui.Set(form, "sKehu", "910001,910002");
                var pivot = Ui.Get<PivotGridControl>(form, "pivotGridControl1");
                Query(form, "simpleButton1_Click", () => pivot.DataSource);
                // 8 is A's 5 in size M plus 3 in size L.
                Assert.Equal(8m, Cell(pivot, "实际库存", "T910001"));
                Assert.Equal(800m, Cell(pivot, "吊牌金额", "T910002")); // 4 x 200 (the shop's price column bzsj)
                // the export button's work beneath its save dialog
                string file = Path.Combine(Path.GetTempPath(), "ReportsA_kcz.xls");
                // ExcelExport is found by name through reflection, and its static SaveToXls is
                // invoked with a null target. The arguments are the file, the pivot, a flag and
                // the title.
                Type export = typeof(FrmKCZSJFXReport).Assembly.GetType("iPosReportPivotGrid.OpeExcel.ExcelExport");
                Assert.True((bool)export.GetMethod("SaveToXls").Invoke(null, new object[] { file, pivot, true, "库存账" }));
                ISheet sheet = ReadSheet(file);
                // The assertions put the headers on row 1 and the first shop on row 2.
                Assert.Equal("终端代码", Text(sheet, 1, 0));
                Assert.Equal("实际库存", Text(sheet, 1, 3));
                Assert.Equal("T910001", Text(sheet, 2, 0));
                Assert.Equal(8, sheet.GetRow(2).GetCell(3).NumericCellValue);
                // Row 4, column 4 holds the total tag amount, 1600: A's 8 × 100 plus B's 800.
                Assert.Equal(1600, sheet.GetRow(4).GetCell(4).NumericCellValue);
                // Reached only when every assertion passed; a failed test leaves the file in the
                // temp folder.
                File.Delete(file);
            }
        }

        [Fact]
        public void KcztjSpreadsSizesAndExportsTheGrid()
        {
            using (var form = new FrmKCZTJReport())
            {
                form.Show();
                Ui.Set(form, "sKehu", "910001,910002");
                // With this checked, each size becomes its own column, so S910001's M and L stock
                // read 5 in wz1 and 3 in wz2.
                Ui.Get<CheckEdit>(form, "chkSize").Checked = true;
                var tabs = Ui.Get<DevExpress.XtraTab.XtraTabControl>(form, "Tb1");
                // The second page is selected before the query, and the wait and assertions read
                // gridTb2.
                tabs.SelectedTabPage = tabs.TabPages[1];
                Query(form, "btnSel_Click", () => Ui.Get<GridControl>(form, "gridTb2").DataSource);
                GridControl grid = Ui.Get<GridControl>(form, "gridTb2");
                DataRow[] rows = ((DataTable)grid.DataSource).Select("", "spdm");
                Assert.Equal(new[] { "S910001", "S910002" }, rows.Select(r => r["spdm"].ToString()));
                Assert.Equal(5m, rows[0]["wz1"]);
                Assert.Equal(3m, rows[0]["wz2"]);
                // 800 is B's 4 pieces of size L at 200.
                Assert.Equal(800m, rows[1]["je"]);
                // the export button's work beneath its save dialog
                string file = Path.Combine(Path.GetTempPath(), "ReportsA_kctj.xls");
                grid.ExportToXls(file);
                ISheet sheet = ReadSheet(file);
                // Returns the first of rows 0 to 5 whose first cell holds the code; First throws
                // if no row does.
                Func<string, int> row = code => Enumerable.Range(0, 6).First(r => Text(sheet, r, 0) == code);
                Assert.Equal("商品代码", Text(sheet, 0, 0));
                Assert.Equal("衬衫", Text(sheet, row("S910001"), 1));
                // Searching the first 12 columns means the test does not depend on where the
                // amount column lands in the export.
                Assert.Contains("800", Enumerable.Range(0, 12).Select(c => Text(sheet, row("S910002"), c)));
                File.Delete(file);
            }
        }

        [Fact]
        public void PdSjFxShowsCountedBookedAndDifference()
        {
            using (var form = new FrmPdSjFXReport())
            {
                form.Show();
                // The range is the single day of the count task, 03-05.
                SetDates(form, new DateTime(2026, 3, 5), new DateTime(2026, 3, 5));
                Ui.Set(form, "sKehu", "910001");
                var pivot = Ui.Get<PivotGridControl>(form, "pivotGridControl1");
                Query(form, "simpleButton1_Click", () => pivot.DataSource);
                // 8, 10 and -2 are the detail row's sl, sl_1 and sl_2. 720 is the 8 counted times
                // the price of 90.
                Assert.Equal(8m, Cell(pivot, "实际库存", "T910001"));
                Assert.Equal(10m, Cell(pivot, "账面库存", "T910001"));
                Assert.Equal(-2m, Cell(pivot, "盈亏数", "T910001"));
                Assert.Equal(720m, Cell(pivot, "实际金额", "T910001"));
            }
        }
    }
}
