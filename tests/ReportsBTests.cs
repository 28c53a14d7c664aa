/*
 * Tests six more reporting forms around one shop, 920001. The constructor clears and inserts the
 * shop, a region, two goods, one size pair and a salesperson. Each test then adds its own
 * receipts, payments, movements or member purchases before it queries. Dispose runs the same
 * Cleanup, which also covers the tables that the tests fill. Query calls a form's handler, waits,
 * and returns the bound DataTable, so tests can check raw columns as well as pivot cells.
 * InsertStock and StockForm are shared by the two stock tests.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPivotGrid;
using iPosReportPivotGrid;
using IPOS_Common;
using NPOI.SS.UserModel;
using Xunit;

namespace Tests
{
    /// <summary>Reports B (前台小票, 前台结算, 店铺流水账, 店员业绩, 库存数据, 会员消费) on rows they insert:
    /// shop 920001 with goods 920001/920002, everything dated March 2026.</summary>
    public class ReportsBTests : IDisposable
    {
        /// <summary>
        /// Lists the tables each test inserts into as well as the constructor's, so a failed test's
        /// rows are removed too.
        /// </summary>
        const string Cleanup =
            "DELETE FROM com_base_quyu WHERE Id = 920001; DELETE FROM com_base_kehu WHERE Id = 920001; DELETE FROM com_base_shangpin WHERE Id IN (920001, 920002);" +
            "DELETE FROM com_base_guige1 WHERE Id = 920001; DELETE FROM com_base_guige2 WHERE Id = 920001; DELETE FROM ipos_dianyuan WHERE Id = 920001;" +
            "DELETE FROM ipos_jsfs WHERE Id = 920001; DELETE FROM ipos_bizhong WHERE Id IN (920001, 920002); DELETE FROM ipos_qtlsd WHERE Id = 920001;" +
            "DELETE FROM ipos_qtlsdmx WHERE pid = 920001; DELETE FROM ipos_qtlsdjs WHERE pid = 920001; DELETE FROM ipos_qtlsdyj WHERE pid = 920001;" +
            "DELETE FROM ipos_lsxhd WHERE Id = 920001; DELETE FROM ipos_lsxhdjs WHERE pid = 920001; DELETE FROM ipos_zdjhd WHERE Id IN (920001, 920002);" +
            "DELETE FROM ipos_zdjhdmx WHERE dj_id IN (920001, 920002); DELETE FROM ipos_zdjhdtj WHERE zd_id = 920001; DELETE FROM ipos_qtlsdtj WHERE zd_id = 920001;" +
            "DELETE FROM ipos_vplsz WHERE dy_id = 920001; DELETE FROM ipos_gkxfmx0 WHERE zd_id = 920001; DELETE FROM ipos_vip WHERE Id = 920001; DELETE FROM ipos_customer WHERE Id = 920001;";

        public ReportsBTests()
        {
            // goods 920001 tags at 100, 920002 at 50; shop price group 4 (bzsj)
            Db.Exec(Cleanup +
                "INSERT INTO com_base_quyu (Id, qydm, qymc) VALUES (920001, 'Q920', 'B区');" +
                "INSERT INTO com_base_kehu (Id, pid, sjkh_id, khdm, khmc, qy_id, xzdm, jgsd2) VALUES (920001, 1, 1, 'B920001', 'B店一', 920001, 4, 4);" +
                "INSERT INTO com_base_shangpin (Id, spdm, spmc, bzsj) VALUES (920001, 'SP920001', 'B商品', 100), (920002, 'SP920002', 'B商品二', 50);" +
                "INSERT INTO com_base_guige1 (Id, ggdm, ggmc) VALUES (920001, 'R92', '红B'); INSERT INTO com_base_guige2 (Id, ggdm, ggmc) VALUES (920001, 'M92', 'M码B');" +
                "INSERT INTO ipos_dianyuan (Id, dydm, dymc, zd_id) VALUES (920001, 'D920001', '店员B', 920001);");
            Ui.SignIn("admin", "admin", "000");
        }

        public void Dispose()
        {
            Db.Exec(Cleanup);
        }

        /// <summary>
        /// The optional hour places a row at a time of day; every date falls in March 2026.
        /// </summary>
        static int Day(int d, int hour = 0)
        {
            return ComputerParameter.ConvertDateTimeInt(new DateTime(2026, 3, d, hour, 0, 0));
        }

        /// <summary>A receipt on the 2nd: 2 sold for 180 and 1 returned for -95.</summary>
        static void InsertReceipt()
        {
            // Day(2, 10) binds to @p0 for rq, yyrq and zdrq. The return line carries quantity -1
            // and amount -95.
            Db.Exec("INSERT INTO ipos_qtlsd (Id, djbh, zd_id, org_id, rq, yyrq, zdrq, vpdm, syy_id, dgy_id, xpyx, gd, zf) VALUES (920001, 'XP920001', 920001, 1, @p0, @p0, @p0, 'V920001', 920001, 920001, 1, 0, 0);" +
                    "INSERT INTO ipos_qtlsdmx (Id, pid, sp_id, gg1_id, gg2_id, kw_id, sl, dj, je) VALUES (920001, 920001, 920001, 920001, 920001, 0, 2, 90, 180), (920002, 920001, 920001, 920001, 920001, 0, -1, 95, -95);", Day(2, 10));
        }

        static void SetDates(Form form, string begin, string end)
        {
            // The fixed range 03-01 to 03-03 covers the receipt on the 2nd and stock dated the 1st
            // to the 3rd.
            Ui.Get<DevExpress.XtraEditors.DateEdit>(form, begin).EditValue = new DateTime(2026, 3, 1);
            Ui.Get<DevExpress.XtraEditors.DateEdit>(form, end).EditValue = new DateTime(2026, 3, 3);
        }

        static DataTable Query(Form form, Control bound, string handler)
        {
            Ui.Call(form, handler, null, EventArgs.Empty);
            // Reads DataSource by name through Ui, so one helper serves both pivot grids and plain
            // grids.
            Ui.WaitFor(() => !Ui.Get<bool>(form, "state") && Ui.Get<object>(bound, "DataSource") is DataTable);
            return (DataTable)Ui.Get<object>(bound, "DataSource");
        }

        [Fact]
        public void QtXpSplitsSalesFromReturnsAndExportsThePivot()
        {
            InsertReceipt();
            using (var form = new FrmQTXPSJFXReport())
            {
                form.Show();
                SetDates(form, "DateBegin", "DateEnd");
                Ui.Set(form, "sKehu", "920001");
                var pivot = Ui.Get<PivotGridControl>(form, "pivotGridControl1");
                Query(form, pivot, "simpleButton1_Click");
                // With one shop and one goods, the first cell holds the whole receipt.
                PivotCellEventArgs cell = pivot.Cells.GetCellInfo(0, 0);
                Assert.Equal("SP920001", cell.GetFieldValue(pivot.Fields["商品代码"]));
                // Sales and returns are split by sign: 2 and 180 come from the sale line, and -1
                // and -95 from the return line. 100 is the tag amount, the net quantity 1 times
                // bzsj 100.
                Assert.Equal(new object[] { 2m, -1m, 180m, -95m, 100m },
                    new[] { "销售数", "退货数", "销售金额", "退货金额", "吊牌金额" }.Select(f => (object)Convert.ToDecimal(cell.GetCellValue(pivot.Fields[f]))));

                // the export beneath the save dialog: row fields (goods first for one chosen shop) then data fields
                string file = Path.Combine(Path.GetTempPath(), "reportsb_qtxp.xls");
                // The same static export helper is reached by reflection from this form's
                // assembly.
                var save = typeof(FrmQTXPSJFXReport).Assembly.GetType("iPosReportPivotGrid.OpeExcel.ExcelExport").GetMethod("SaveToXls");
                Assert.True((bool)save.Invoke(null, new object[] { file, pivot, false, "前台小票数据分析" }));
                using (var fs = File.OpenRead(file))
                {
                    // The sheet is found by the title passed to SaveToXls, which also names the
                    // sheet.
                    ISheet sheet = WorkbookFactory.Create(fs).GetSheet("前台小票数据分析");
                    Assert.Equal(new[] { "商品代码", "终端代码", "终端名称", "销售数" }, sheet.GetRow(1).Cells.Take(4).Select(c => c.StringCellValue));
                    Assert.Equal("SP920001", sheet.GetRow(2).GetCell(0).StringCellValue);
                    // Row 2, column 3 is the first data field, 销售数, for SP920001.
                    Assert.Equal(2, sheet.GetRow(2).GetCell(3).NumericCellValue);
                }
                File.Delete(file);
            }
        }

        [Fact]
        public void QtJsNamesCurrenciesAndKeepsAPaymentWithoutCurrencyRow()
        {
            InsertReceipt();
            // the receipt pays 85 in currency 920001 (foreign 920002); the office sale LX920001 pays 50 and its query row has bz_id 0, which has no currency row
            Db.Exec("INSERT INTO ipos_jsfs (Id, jsdm, jsmc) VALUES (920001, 'J92', '现金B'); INSERT INTO ipos_bizhong (Id, bzmc) VALUES (920001, '人民币B'), (920002, '港币B');" +
                    "INSERT INTO ipos_qtlsdjs (Id, pid, js_id, je, ss_je, hl, wb_id, wb_je, hc_je, bz_id) VALUES (920001, 920001, 920001, 85, 85, 1, 920002, 0, 0, 920001);" +
                    "INSERT INTO ipos_lsxhd (Id, djbh, zd_id, org_id, rq, qrrq, qr, zdfx) VALUES (920001, 'LX920001', 920001, 1, @p0, @p0, 1, 0);" +
                    "INSERT INTO ipos_lsxhdjs (Id, pid, js_id, je, hl, wb_id, wb_je, hc_je) VALUES (920001, 920001, 920001, 50, 1, 920002, 0, 0);", Day(2, 10));
            using (var form = new FrmQtjssjFxReport())
            {
                form.Show();
                SetDates(form, "DateBegin", "DateEnd");
                Ui.Set(form, "sKehu", "920001");
                var pivot = Ui.Get<PivotGridControl>(form, "pivotGridControl1");
                DataTable rows = Query(form, pivot, "simpleButton1_Click");
                // Single fails if either document comes back on more than one row.
                DataRow receipt = rows.Select("[单据编号] = 'XP920001'").Single(), office = rows.Select("[单据编号] = 'LX920001'").Single();
                // Both names come from ipos_bizhong: bz_id 920001 is the default currency and
                // wb_id 920002 the payment currency.
                Assert.Equal(new object[] { "人民币B", "港币B", 85m }, new[] { receipt["默认币种"], receipt["结算币种"], receipt["实收金额"] });
                // With no currency row, the names come back as empty strings and the 50 still
                // appears.
                Assert.Equal(new object[] { "", "", 50m }, new[] { office["默认币种"], office["结算币种"], office["实收金额"] });
                // 135 is the receipt's 85 plus the office sale's 50, read as the row grand total
                // of the first cell.
                Assert.Equal(135m, pivot.Cells.GetCellInfo(0, 0).GetRowGrandTotal(pivot.Fields["结算金额"]));
            }
        }

        [Fact]
        public void ShopLszOpensWithStockBeforeTheRangeThenOneRowPerMovement()
        {
            InsertReceipt();
            // 10 received on the 1st (before the range), 5 on the 2nd
            Db.Exec("INSERT INTO ipos_zdjhd (Id, djbh, djlx, zd_id, kw_id, rq, qrrq, qr) VALUES (920001, 'JH920001', 0, 920001, 0, @p0, @p0, 1), (920002, 'JH920002', 0, 920001, 0, @p1, @p1, 1);" +
                    "INSERT INTO ipos_zdjhdmx (Id, dj_id, sp_id, gg1_id, gg2_id, sl, je) VALUES (920001, 920001, 920001, 920001, 920001, 10, 1000), (920002, 920002, 920001, 920001, 920001, 5, 500);", Day(1, 10), Day(2, 9));
            using (var form = new FrmSHOPLSZSJReport())
            {
                form.Show();
                // The range starts on the 2nd, so the receipt of the 1st becomes the opening row.
                Ui.Get<DevExpress.XtraEditors.DateEdit>(form, "DateBegin").EditValue = new DateTime(2026, 3, 2);
                Ui.Get<DevExpress.XtraEditors.DateEdit>(form, "DateEnd").EditValue = new DateTime(2026, 3, 3);
                Ui.Set(form, "sKehu", "920001");
                DataTable rows = Query(form, Ui.Get<Control>(form, "gridControl1"), "btnSel_Click");
                Assert.Equal("期初", rows.Rows[0]["djmc"]);
                // Only the opening row's position is checked; the other rows are compared after
                // sorting, so their order does not matter.
                Assert.Equal(new[] { "配货入库", "零售退货", "零售销货" }.OrderBy(s => s), rows.Rows.Cast<DataRow>().Skip(1).Select(r => r["djmc"].ToString()).OrderBy(s => s));
                DataRow opening = rows.Select("djmc = '期初'").Single(), received = rows.Select("djbh = 'JH920002'").Single(), sold = rows.Select("djmc = '零售销货'").Single();
                // The opening row is JH920001's 10 pieces for 1000.
                Assert.Equal(new object[] { 10, 1000m }, new[] { Convert.ToInt32(opening["rksl"]), opening["rkje"] });
                Assert.Equal(5, Convert.ToInt32(received["rksl"]));
                // The sale line's 2 for 180 goes out; the return line shows up as its own 零售退货
                // row.
                Assert.Equal(new object[] { 2, 180m }, new[] { Convert.ToInt32(sold["cksl"]), sold["ckje"] });
            }
        }

        [Fact]
        public void ShopYjGivesEachSalespersonSalesCardsAndRatios()
        {
            InsertReceipt();
            // One salesperson record of 1 piece for 85 against a standard 100, and one 开卡 entry on
            // the 2nd at 11:00.
            Db.Exec("INSERT INTO ipos_qtlsdyj (Id, pid, dgy_id, sl, je, bzje, yxsl) VALUES (920001, 920001, 920001, 1, 85, 100, 1);" +
                    "INSERT INTO ipos_vplsz (dy_id, czmc, czsj) VALUES (920001, '开卡', @p0);", Day(2, 11));
            using (var form = new FrmSHOPYJReport())
            {
                form.Show();
                SetDates(form, "DateBegin", "DateEnd");
                Ui.Set(form, "sKehu", "920001");
                DataRow row = Query(form, Ui.Get<Control>(form, "gridControl1"), "btnSel_Click").Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { "B920001", "B店一", "D920001", "店员B" }, new[] { row["zddm"], row["zdmc"], row["dydm"], row["dymc"] });
                // zk 0.85 is 85 / 100, and kdj 85 is the 85 spread over one receipt.
                Assert.Equal(new[] { 1m, 85m, 0.85m, 1m, 85m }, new[] { "sl", "je", "zk", "xpsl", "kdj" }.Select(c => Convert.ToDecimal(row[c])));
                // The single 开卡 row gives vpcnt 1.
                Assert.Equal(1, Convert.ToInt32(row["vpcnt"]));
            }
        }

        /// <summary>Stock on the 3rd: 920001 15 in, 2 sold, 1 back = 14 (1400 at tag 100); 920002 20 in (1000 at 50).</summary>
        static void InsertStock()
        {
            // @p0 is the 1st, for the receipts, and @p1 is the 2nd, for the sale of 2 and the
            // return of -1.
            Db.Exec("INSERT INTO ipos_zdjhdtj (org_id, zd_id, kw_id, sp_id, gg1_id, gg2_id, sl, ckj, qrrq, djlx, qr) VALUES (1, 920001, 0, 920001, 920001, 920001, 15, 100, @p0, 0, 1), (1, 920001, 0, 920002, 920001, 920001, 20, 50, @p0, 0, 1);" +
                    "INSERT INTO ipos_qtlsdtj (org_id, zd_id, kw_id, sp_id, gg1_id, gg2_id, sl, ckj, qrrq, qr) VALUES (1, 920001, 0, 920001, 920001, 920001, 2, 100, @p1, 1), (1, 920001, 0, 920001, 920001, 920001, -1, 100, @p1, 1);", Day(1), Day(2));
        }

        static FrmSpKcSjFXReport StockForm()
        {
            var form = new FrmSpKcSjFXReport();
            form.Show();
            // This form takes one date, dateEdit1, as the day the stock is valued.
            Ui.Get<DevExpress.XtraEditors.DateEdit>(form, "dateEdit1").EditValue = new DateTime(2026, 3, 3);
            Ui.Set(form, "sKehu", "920001");
            return form;
        }

        static string[] GoodsInRowOrder(PivotGridControl pivot)
        {
            // Reads the goods code at column 0 of each row and drops rows without one, such as
            // total rows, so the result is the goods in display order.
            return Enumerable.Range(0, pivot.Cells.RowCount).Select(r => pivot.Cells.GetCellInfo(0, r).GetFieldValue(pivot.Fields["商品代码"]) as string).Where(s => s != null).ToArray();
        }

        [Fact]
        public void SpKcSumsStockAndTagAmountPerShopAndGoods()
        {
            InsertStock();
            using (var form = StockForm())
            {
                var pivot = Ui.Get<PivotGridControl>(form, "pivotGridControl1");
                DataTable rows = Query(form, pivot, "simpleButton1_Click");
                DataRow goods = rows.Select("sp_id = 920001").Single();
                // The tag price 100 is bzsj, and 1400 is 14 × 100.
                Assert.Equal(new object[] { 14m, 100m, 1400m }, new[] { goods["实际库存"], goods["吊牌价"], goods["吊牌金额"] }.Select(v => (object)Convert.ToDecimal(v)));
                // Column 1 of the last row is the grand total of 吊牌金额: 1400 + 1000.
                Assert.Equal(2400m, Convert.ToDecimal(pivot.Cells.GetCellInfo(1, pivot.Cells.RowCount - 1).Value));
            }
        }

        [Fact]
        public void SpKcSortBoxOffersTheDataFieldsAndSortsByTheChosenOne()
        {
            InsertStock();
            using (var form = StockForm())
            {
                var pivot = Ui.Get<PivotGridControl>(form, "pivotGridControl1");
                var sortBox = Ui.Get<DevExpress.XtraEditors.ImageComboBoxEdit>(form, "icbField");
                // Before any query, the sort box already lists the two data fields in this order.
                Assert.Equal(new[] { "实际库存", "吊牌金额" }, Enumerable.Range(0, sortBox.Properties.Items.Count).Select(i => sortBox.Properties.Items[i].ToString()));
                Query(form, pivot, "simpleButton1_Click");
                Assert.Equal(new[] { "SP920002", "SP920001" }, GoodsInRowOrder(pivot));   // 20 before 14 pieces
                // Selecting 吊牌金额 re-sorts the goods field without a new query.
                sortBox.SelectedIndex = 1;
                Assert.Same(pivot.Fields["吊牌金额"], pivot.Fields["商品代码"].SortBySummaryInfo.Field);
                Assert.Equal(new[] { "SP920001", "SP920002" }, GoodsInRowOrder(pivot));   // 1400 before 1000
            }
        }

        [Fact]
        public void VipxfSumsAMembersPurchaseOnTheEndDayAndFillsTheEmailField()
        {
            // The purchase is at 15:00 on the 3rd, the end date, so it counts only if the whole
            // end day is included.
            Db.Exec("INSERT INTO ipos_vip (Id, vpdm, vpmc, status) VALUES (920001, 'V920001', '会员B', 1);" +
                    "INSERT INTO ipos_customer (Id, gkdm, gkmc, email, zd_id, org_id) VALUES (920001, 'G920001', '会员B', 'b920001@example.com', 920001, 1);" +
                    "INSERT INTO ipos_gkxfmx0 (lxdj, xfsj, zd_id, zddm, zdmc, vpdm, gkdm, gkmc, sp_id, spdm, spmc, sl, ckj, zk, je) VALUES ('XP920001', @p0, 920001, 'B920001', 'B店一', 'V920001', 'G920001', '会员B', 920001, 'SP920001', 'B商品', 2, 100, 0.9, 180);", Day(3, 15));
            using (var form = new FrmVipxfsjFxReport())
            {
                form.Show();
                SetDates(form, "DateBegin", "DateEnd");
                // This form filters shops through sYCKeHu rather than sKehu.
                Ui.Set(form, "sYCKeHu", "920001");
                var pivot = Ui.Get<PivotGridControl>(form, "pivotGridControl1");
                Query(form, pivot, "simpleButton1_Click");
                PivotGridField email = pivot.Fields["email"];
                Assert.Equal("电子邮箱", email.Caption);
                // The email field is moved into the row area so its value can be read from the
                // first cell.
                email.Area = PivotArea.RowArea;
                PivotCellEventArgs cell = pivot.Cells.GetCellInfo(0, 0);
                Assert.Equal("b920001@example.com", cell.GetFieldValue(email));
                // 标准金额 200 is 2 × ckj 100, and 折让金额 20 is 200 - 180.
                Assert.Equal(new[] { 2m, 180m, 200m, 20m }, new[] { "消费数量", "消费金额", "标准金额", "折让金额" }.Select(f => Convert.ToDecimal(cell.GetCellValue(pivot.Fields[f]))));
            }
        }
    }
}
