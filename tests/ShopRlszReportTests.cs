/*
 * Checks the shop daily ledger report for one inserted shop. The constructor clears the data,
 * inserts shop 950001 and signs in. The test writes delivery and sales summary rows straight into
 * ipos_zdjhdtj and ipos_qtlsdtj and queries 2-3 March 2026. It expects one row per day, with each
 * day's opening quantity equal to the previous day's closing. Dispose deletes the same rows by
 * zd_id and shop id.
 */
using System;
using System.Data;
using System.Linq;
using iPosReportPivotGrid;
using IPOS_Common;
using Xunit;

namespace Tests
{
    /// <summary>店铺日流水账统计 (FrmSHOPRLSZReport) on rows it inserts (zd_id 950001).</summary>
    public class ShopRlszReportTests : IDisposable
    {
        /// <summary>
        /// Cleanup also runs before the insert, so rows left by an interrupted run do not add to
        /// the quantities.
        /// </summary>
        const string Cleanup = "DELETE FROM ipos_zdjhdtj WHERE zd_id = 950001; DELETE FROM ipos_qtlsdtj WHERE zd_id = 950001; DELETE FROM com_base_kehu WHERE Id = 950001;";

        public ShopRlszReportTests()
        {
            Db.Exec(Cleanup + "INSERT INTO com_base_kehu (Id, pid, khdm, khmc) VALUES (950001, 1, 'T950001', 'Test shop');");
            Ui.SignIn("admin", "admin", "000");
        }

        public void Dispose()
        {
            Db.Exec(Cleanup);
        }

        static int Day(int d)
        {
            return ComputerParameter.ConvertDateTimeInt(new DateTime(2026, 3, d));
        }

        [Fact]
        public void OneRowPerShopAndDayFromOpeningToClosing()
        {
            // before the range: 10 delivered; in the range: 5 delivered on the 2nd, 3 sold on the 3rd
            Db.Exec("INSERT INTO ipos_zdjhdtj (org_id, zd_id, sp_id, sl, je, qrrq, djlx, qr) VALUES (1, 950001, 1, 10, 100, @p0, 0, 1), (1, 950001, 1, 5, 50, @p1, 0, 1);" +
                    "INSERT INTO ipos_qtlsdtj (org_id, zd_id, sp_id, sl, je, qrrq, qr) VALUES (1, 950001, 1, 3, 30, @p2, 1);", Day(1), Day(2), Day(3));
            using (var form = new FrmSHOPRLSZReport())
            {
                form.Show();
                Ui.Get<DevExpress.XtraEditors.DateEdit>(form, "DateBegin").EditValue = new DateTime(2026, 3, 2);
                Ui.Get<DevExpress.XtraEditors.DateEdit>(form, "DateEnd").EditValue = new DateTime(2026, 3, 3);
                Ui.Set(form, "sKehu", "950001");
                var grid = Ui.Get<DevExpress.XtraGrid.GridControl>(form, "gridControl1");
                Ui.Call(form, "btnSel_Click", null, EventArgs.Empty);
                Ui.WaitFor(() => grid.DataSource is DataTable && !Ui.Get<bool>(form, "state"));
                // Sorted by rq, row 0 is the 2nd: it opens at 10 from the delivery on the 1st and
                // receives 5 that day. The 3rd opens at that closing, shows the sale as -3 and
                // closes 3 lower.
                DataRow[] rows = ((DataTable)grid.DataSource).Select("", "rq");
                Assert.Equal(new[] { "2026-03-02", "2026-03-03" }, rows.Select(r => r["rq"].ToString()));
                Assert.Equal("T950001", rows[0]["zddm"]);
                Assert.Equal(10m, rows[0]["qcsl"]);
                Assert.Equal(5m, rows[0]["phrksl"]);
                Assert.Equal(-3m, rows[1]["lsxhsl"]);
                Assert.Equal(rows[0]["qmsl"], rows[1]["qcsl"]);
                Assert.Equal((decimal)rows[1]["qcsl"] - 3m, rows[1]["qmsl"]);
            }
        }
    }
}
