/*
 * Tests five report forms against fixed rows. The constructor clears the data, then inserts an
 * area, two shops, a product with one spgg1 row and two spgg2 rows, a shop record and a payment
 * method, and signs in. Each test adds its own bills, sets the form's date range and shop filter
 * fields, runs the query handler and checks the bound grid or pivot values. Dispose runs the same
 * deletes. Every run reuses ids 930001-930002, so the cleanup also runs before inserting;
 * otherwise rows left by an interrupted run would be counted again.
 */
using System;
using System.Data;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraPivotGrid;
using iPosReportPivotGrid;
using IPOS_Common;
using Xunit;

namespace Tests
{
    /// <summary>移店数据分析, 终端店铺日销售统计, 终端销存统计, 终端销售月报 and 终端业绩查询 on rows they
    /// insert (ids 930001-930002: shop C1 with area, 50 m² and 2 staff, a franchise; shop C2; one product).</summary>
    public class ReportsCTests : IDisposable
    {
        /// <summary>
        /// Deletes every row the fixture or a test may insert. Master and bill rows are matched on
        /// their fixed ids, detail rows on their parent id (dj_id, pid, sp_id), and the summary
        /// tables ipos_zdjhdtj, ipos_qtlsdtj and ipos_zdyjb2 on zd_id 930001.
        /// </summary>
        const string Cleanup =
            "DELETE FROM com_base_quyu WHERE Id = 930001; DELETE FROM com_base_kehu WHERE Id IN (930001, 930002);" +
            "DELETE FROM com_base_shangpin WHERE Id = 930001; DELETE FROM com_base_spgg1 WHERE sp_id = 930001; DELETE FROM com_base_spgg2 WHERE sp_id = 930001;" +
            "DELETE FROM ipos_zdjbb WHERE pid = 930001; DELETE FROM ipos_jsfs WHERE Id = 930001;" +
            "DELETE FROM ipos_zdthd WHERE Id = 930001; DELETE FROM ipos_zdthdmx WHERE dj_id = 930001; DELETE FROM ipos_zdthdmx2 WHERE dj_id = 930001;" +
            "DELETE FROM ipos_qtlsd WHERE Id = 930001; DELETE FROM ipos_qtlsdmx WHERE pid = 930001; DELETE FROM ipos_qtlsdjs WHERE pid = 930001;" +
            "DELETE FROM ipos_lsxhd WHERE Id = 930001; DELETE FROM ipos_lsxhdmx WHERE pid = 930001;" +
            "DELETE FROM ipos_zdjhdtj WHERE zd_id = 930001; DELETE FROM ipos_qtlsdtj WHERE zd_id = 930001; DELETE FROM ipos_zdyjb2 WHERE zd_id = 930001;";

        public ReportsCTests()
        {
            // Shop C1 gets dpmj 50 and ygrs 2, the divisors behind the per-area and per-staff
            // figures checked below, and its ipos_zdjbb row with jmd 1 goes with the 加盟 value the
            // tests expect. The one spgg1 row and two spgg2 rows give the 1 x 2 count used for
            // average stock.
            Db.Exec(Cleanup +
                "INSERT INTO com_base_quyu (Id, qydm, qymc) VALUES (930001, 'QC930001', 'Area C');" +
                "INSERT INTO com_base_kehu (Id, pid, khdm, khmc, qy_id, yc, ty, qy, ycty, dpmj, ygrs) VALUES" +
                " (930001, 1, 'C930001', 'Shop C1', 930001, 1, 0, 1, 0, 50, 2), (930002, 1, 'C930002', 'Shop C2', 930001, 1, 0, 1, 0, 40, 1);" +
                "INSERT INTO com_base_shangpin (Id, spdm, spmc, bzsj) VALUES (930001, 'SPC930001', 'Coat C', 100);" +
                "INSERT INTO com_base_spgg1 VALUES (930001, 1); INSERT INTO com_base_spgg2 VALUES (930001, 1), (930001, 2);" +
                "INSERT INTO ipos_zdjbb (pid, tyrq, jmd) VALUES (930001, 0, 1);" +
                "INSERT INTO ipos_jsfs (Id, jsdm, jsmc, jslb, ty) VALUES (930001, 'C930001', 'Cash C', 0, 0);");
            // Ui.SignIn asserts the login returned no error and stores the user row in
            // BaseForm.UserInfo before any form is created.
            Ui.SignIn("admin", "admin", "000");
        }

        public void Dispose()
        {
            Db.Exec(Cleanup);
        }

        static DateTime Date(int d)
        {
            return new DateTime(2026, 3, d);
        }

        static int Day(int d)
        {
            return ComputerParameter.ConvertDateTimeInt(Date(d));
        }

        /// <summary>Shop C1 sells 2 for 180 (list 200, paid cash) at the front desk on the given day.</summary>
        static void FrontDeskSale(int day)
        {
            // One receipt with one line and one cash payment: quantity 2 at ckj 100 for 180, so
            // the unit price is 90 and the payment equals the line total. The one parameter fills
            // both rq and yyrq.
            Db.Exec("INSERT INTO ipos_qtlsd (Id, djbh, zd_id, org_id, rq, yyrq, gd, zf) VALUES (930001, 'LSC930001', 930001, 1, @p0, @p0, 0, 0);" +
                    "INSERT INTO ipos_qtlsdmx (Id, pid, sp_id, spdm, spmc, sl, ckj, je, xnje) VALUES (930001, 930001, 930001, 'SPC930001', 'Coat C', 2, 100, 180, 0);" +
                    "INSERT INTO ipos_qtlsdjs (Id, pid, js_id, je) VALUES (930001, 930001, 930001, 180);", Day(day));
        }

        static void SetDates(BaseForm form, int begin, int end)
        {
            Ui.Get<DateEdit>(form, "DateBegin").EditValue = Date(begin);
            Ui.Get<DateEdit>(form, "DateEnd").EditValue = Date(end);
        }

        /// <summary>Runs the form's query handler and waits until the background query has bound its rows.</summary>
        static DataTable Query(BaseForm form, string handler, string grid)
        {
            // Invokes the handler by reflection with a null sender. WaitFor then pumps messages
            // for up to 60 seconds, until the grid holds a DataTable and the form's state field is
            // false.
            Ui.Call(form, handler, null, EventArgs.Empty);
            Ui.WaitFor(() => Ui.Get<GridControl>(form, grid).DataSource is DataTable && !Ui.Get<bool>(form, "state"));
            return (DataTable)Ui.Get<GridControl>(form, grid).DataSource;
        }

        [Fact]
        public void MoveBetweenShopsShowsSentReceivedAndDifference()
        {
            // A move bill (djlx 1) from C1 to C2, confirmed on the 2nd and received on the 3rd. It
            // sends 5 in ipos_zdthdmx and receives 4 in ipos_zdthdmx2, so the expected difference
            // is 4 - 5 = -1.
            Db.Exec("INSERT INTO ipos_zdthd (Id, djbh, djlx, zd_id, yhzd_id, org_id, rq, qrrq, ysrq, qr, zf) VALUES (930001, 'YDC930001', 1, 930001, 930002, 1, @p0, @p0, @p1, 1, 0);" +
                    "INSERT INTO ipos_zdthdmx (Id, dj_id, sp_id, spdm, spmc, sl, ckj, bzj, zk, je) VALUES (930001, 930001, 930001, 'SPC930001', 'Coat C', 5, 100, 100, 1, 500);" +
                    "INSERT INTO ipos_zdthdmx2 (Id, dj_id, sp_id, spdm, spmc, sl, ckj, bzj, zk, je) VALUES (930001, 930001, 930001, 'SPC930001', 'Coat C', 4, 100, 100, 1, 400);", Day(2), Day(3));
            using (var form = new FrmYDSJFXReport())
            {
                form.Show();
                SetDates(form, 1, 31);
                Ui.Set(form, "sYCKeHu", "930001");
                var pivot = Ui.Get<PivotGridControl>(form, "pivotGridControl1");
                // The handler and wait are spelled out here because this form binds a
                // PivotGridControl rather than the grid Query reads.
                Ui.Call(form, "simpleButton1_Click", null, EventArgs.Empty);
                Ui.WaitFor(() => pivot.DataSource is DataTable && !Ui.Get<bool>(form, "state"));
                // row 0: 商品代码 / 移出店 / 移入店; row 1: grand total
                Assert.Equal(2, pivot.Cells.RowCount);
                // Cell (0, 0) lies in the first data row, whose row fields resolve to product
                // code, sending shop and receiving shop.
                var cell = pivot.Cells.GetCellInfo(0, 0);
                Assert.Equal(new object[] { "SPC930001", "Shop C1", "Shop C2" }, cell.GetRowFields().Select(f => cell.GetFieldValue(f)));
                // Keys each data cell of row 0 by its field name, so the checks do not depend on
                // column order.
                var values = Enumerable.Range(0, pivot.Cells.ColumnCount).Select(i => pivot.Cells.GetCellInfo(i, 0)).ToDictionary(c => c.DataField.FieldName, c => Convert.ToDecimal(c.Value));
                Assert.Equal(5m, values["移出数量"]);
                Assert.Equal(4m, values["入库数量"]);
                Assert.Equal(-1m, values["差异数量"]);
            }
        }

        [Fact]
        public void ShopDailySalesHasOneColumnPairPerDay()
        {
            FrontDeskSale(2);
            // A shop sale bill on the 3rd sells 1 for 90. Together with the 2-for-180 sale on the
            // 2nd, this gives totals of 3 units and 270.
            Db.Exec("INSERT INTO ipos_lsxhd (Id, djbh, zd_id, org_id, rq, qrrq, qr, zdfx) VALUES (930001, 'XHC930001', 930001, 1, @p0, @p0, 1, 0);" +
                    "INSERT INTO ipos_lsxhdmx (Id, pid, sp_id, spdm, spmc, sl, ckj, je) VALUES (930001, 930001, 930001, 'SPC930001', 'Coat C', 1, 100, 90);", Day(3));
            using (var form = new FrmZDShopRXSReport())
            {
                form.Show();
                SetDates(form, 2, 3);
                Ui.Set(form, "sKehu", "930001");
                // Single() also asserts that C1 is the only row. Per-day columns are named by the
                // date followed by xssl or xsje: 2 on the 2nd, 90 on the 3rd.
                DataRow row = Query(form, "simpleButton1_Click", "gridControl1").Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { "Area C", "C930001", "Shop C1", "加盟" }, new[] { row["qymc"], row["zddm"], row["zdmc"], row["zdxz"] });
                Assert.Equal(3m, Convert.ToDecimal(row["zsl"]));
                Assert.Equal(270m, Convert.ToDecimal(row["zje"]));
                Assert.Equal(2m, Convert.ToDecimal(row["2026-03-02xssl"]));
                Assert.Equal(90m, Convert.ToDecimal(row["2026-03-03xsje"]));
            }
        }

        [Fact]
        public void SalesToStockComparesSalesWithClosingAndAverageStock()
        {
            FrontDeskSale(2);
            // Summary rows are written directly: 10 received on the 1st and 2 sold on the 2nd.
            // Closing stock on the 2nd is therefore 10 - 2 = 8.
            Db.Exec("INSERT INTO ipos_zdjhdtj (org_id, zd_id, sp_id, sl, je, qrrq, djlx, qr) VALUES (1, 930001, 930001, 10, 1000, @p0, 0, 1);" +
                    "INSERT INTO ipos_qtlsdtj (org_id, zd_id, sp_id, sl, je, qrrq, qr) VALUES (1, 930001, 930001, 2, 180, @p1, 1);", Day(1), Day(2));
            using (var form = new FrmZDXCReport())
            {
                form.Show();
                SetDates(form, 2, 2);
                Ui.Set(form, "sKehu", "930001");
                DataRow row = Query(form, "btnSel_Click", "gridTb1").Rows.Cast<DataRow>().Single();
                Assert.Equal("C930001", row["khdm"]);
                Assert.Equal(2m, Convert.ToDecimal(row["xssl"]));
                Assert.Equal(8m, Convert.ToDecimal(row["qmkc"]));
                Assert.Equal(4m, Convert.ToDecimal(row["pjkc"])); // 8 over 1 colour x 2 sizes
                // xcb1 is 2 / 8 = 25.00% of closing stock and xcb2 is 2 / 4 = 50% of average
                // stock. The second is compared after trimming the percent sign, so its decimal
                // places do not matter.
                Assert.Equal("25.00%", row["xcb1"]);
                Assert.Equal(50m, decimal.Parse(row["xcb2"].ToString().TrimEnd('%')));
            }
        }

        [Fact]
        public void MonthlyReportDerivesNetSalesAndRatios()
        {
            // One March row for C1. Retail is 10 for 1000 and returns are -2 for -200, giving net
            // 8 units and xsje 800. VIP sales are 300.50 and VIP returns -0.25, so 300.25 / 800 =
            // 0.3753 shows as 37.53%.
            Db.Exec("INSERT INTO ipos_zdyjb2 (zd_id, nd, mn, lssl, lsje, ltsl, ltje, zbje, xsje, bzje, xpsl, gksl, xzvp, xpsl_vp, lsje_vp, ltsl_vp, ltje_vp, lssl_vp)" +
                " VALUES (930001, 2026, 3, 10, 1000, -2, -200, 1600, 800, 1000, 4, 8, 1, 3, 300.50, 0, -0.25, 1)");
            using (var form = new FrmZDXSMONTHLReport())
            {
                form.Show();
                SetDates(form, 1, 31);
                Ui.Set(form, "sKehu", "930001");
                DataRow row = Query(form, "btnSel_Click", "gridControl1").Rows.Cast<DataRow>().Single();
                // yd combines nd 2026 and mn 3.
                Assert.Equal("2026-03", row["yd"]);
                Assert.Equal(8m, Convert.ToDecimal(row["jxssl"]));
                Assert.Equal(100m, Convert.ToDecimal(row["jdj"]));  // 800 / 8
                Assert.Equal(16m, Convert.ToDecimal(row["px"]));    // 800 / 50 m²
                Assert.Equal(400m, Convert.ToDecimal(row["rx"]));   // 800 / 2 staff
                Assert.Equal(200m, Convert.ToDecimal(row["kdj"]));  // 800 / 4 receipts
                Assert.Equal(300.25m, Convert.ToDecimal(row["jxse_vp"])); // VIP 300.50 sold, 0.25 returned
                Assert.Equal("37.53%", row["xsezb_vp"]);            // of net 800
            }
        }

        [Fact]
        public void ShopPerformanceShowsSalesPaymentsAndRatios()
        {
            FrontDeskSale(2);
            using (var form = new FrmZDYJReport())
            {
                form.Show();
                SetDates(form, 2, 2);
                Ui.Set(form, "sKehu", "930001");
                DataRow row = Query(form, "btnSel_Click", "gridControl1").Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { "C930001", "Area C", "加盟" }, new[] { row["zddm"], row["qymc"], row["zdxz"] });
                // All values come from the single 2-for-180 cash sale: 180 / 1 receipt = 180, 2 /
                // 1 receipt = 2, 180 / 50 m² = 3.6 and 180 / 2 staff = 90.
                Assert.Equal(new[] { 2m, 180m, 180m, 1m, 180m, 2m, 3.6m, 90m },
                    new[] { "sl", "je", "je_cash", "xpsl", "kdj", "ldl", "px", "rx" }.Select(c => Convert.ToDecimal(row[c])));
            }
        }

        [Fact]
        public void ShopPerformanceWithAllShopsListsShopsWithoutSalesAndKeepsRatios()
        {
            FrontDeskSale(2);
            using (var form = new FrmZDYJReport())
            {
                form.Show();
                SetDates(form, 2, 2);
                Ui.Set(form, "sKehu", "930001,930002");
                // Checking chkSYZD with both shop ids selected should add C2, which has no sales,
                // while C1's values stay as in the single-shop test.
                Ui.Get<CheckEdit>(form, "chkSYZD").Checked = true;
                DataTable table = Query(form, "btnSel_Click", "gridControl1");
                // An empty filter with sort zddm returns every row in code order.
                Assert.Equal(new[] { "C930001", "C930002" }, table.Select("", "zddm").Select(r => r["zddm"].ToString()));
                DataRow c1 = table.Select("zddm = 'C930001'").Single(), c2 = table.Select("zddm = 'C930002'").Single();
                Assert.Equal(new[] { 2m, 180m, 0m, 180m, 0m, 1m, 180m, 2m, 3.6m, 90m },
                    new[] { "sl", "je", "xnje", "je_cash", "lqje", "xpsl", "kdj", "ldl", "px", "rx" }.Select(c => Convert.ToDecimal(c1[c])));
                // C2's row is present with a zero quantity.
                Assert.Equal(0m, Convert.ToDecimal(c2["sl"]));
            }
        }
    }
}
