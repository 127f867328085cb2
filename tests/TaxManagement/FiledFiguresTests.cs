/*
 * Shows two spreadsheet forms with prepared data and reads their cells back. After Show and
 * DoEvents let each form's load code fill the active sheet, its private FpSpread field is fetched
 * by reflection. The receipt test sets a static company for the form to read and clears it after
 * the run.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Tests.CommonCore;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.TaxManagement
{
    /// <summary>
    /// Confirmations and receipts show what is filed: the 入库减免退抵税 receipt (frmSX_Public_HZ) totals every filed line
    /// and is dated; the 欠税纳税人处置资产报告 确认表 lists the reported assets under its column heads.
    /// </summary>
    public class FiledFiguresTests
    {
        [Fact]
        public void RefundReceiptTotalsEveryLineAndIsDated()
        {
            // The receipt reads the current company, which is cleared again after the UI run.
            PubMod.PublicInfo.Sys_Comp = new PubMod.Sys_Comp { NSRSBH = "912301000000000001", NSRMC = "示例纳税人有限公司" };
            string total = null, requested = null, date = null;
            new UiRun().Run(() =>
            {
                using (frmSX_Public_HZ receipt = new frmSX_Public_HZ
                {
                    ls_lx = "RKJMTDS",
                    ReductionHeaders = new List<SW_SX_RKJMTDS> { new SW_SX_RKJMTDS { sqrmc = "示例纳税人有限公司", sqjehj = "2000.50", jbr = "李四" } },
                    ReductionItems = new List<SW_SX_RKJMTDS_MX> { new SW_SX_RKJMTDS_MX { sjje = "1200.50" }, new SW_SX_RKJMTDS_MX { sjje = "800.00" } }
                })
                {
                    receipt.Show();
                    Application.DoEvents();
                    SheetView sheet = ((FpSpread)typeof(frmSX_Public_HZ).GetField("fpSpread1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(receipt)).ActiveSheet;
                    // Zero-based row 7, column 6 must hold the sum of the line amounts: 1200.50 +
                    // 800.00 = 2000.50.
                    total = sheet.Cells[7, 6].Text;
                    // The requested amount comes from the header's sqjehj.
                    requested = sheet.Cells[8, 2].Text;
                    date = sheet.Cells[10, 5].Text;
                    receipt.Close();
                }
            });
            PubMod.PublicInfo.Sys_Comp = null;
            // Parsed as decimal, so the check ignores how the sheet formats the number.
            Assert.Equal(2000.50m, decimal.Parse(total));
            Assert.Equal(2000.50m, decimal.Parse(requested));
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), date);
        }

        [Fact]
        public void ArrearsAssetConfirmationListsEachAssetUnderItsHeads()
        {
            string head = null, first = null, second = null, applicant = null;
            new UiRun().Run(() =>
            {
                using (frmSX_QSRCZBDCDEZCBG_MX confirm = new frmSX_QSRCZBDCDEZCBG_MX
                {
                    lst = new List<RealEstateTransferRecord>
                    {
                        new RealEstateTransferRecord { ewbhxh = "1", zcmc = "办公楼", sqrmc = "张三", sqrq = "2026-12-15" },
                        new RealEstateTransferRecord { ewbhxh = "2", zcmc = "货车" }
                    }
                })
                {
                    confirm.Show();
                    Application.DoEvents();
                    SheetView sheet = ((FpSpread)typeof(frmSX_QSRCZBDCDEZCBG_MX).GetField("fpSpread1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(confirm)).ActiveSheet;
                    // Row 1 holds the column heads; assets start at row 2, one per row, in list
                    // order.
                    head = sheet.Cells[1, 1].Text;
                    first = sheet.Cells[2, 2].Text;
                    second = sheet.Cells[3, 2].Text;
                    // The applicant sits in the sheet's last row and comes from the record that
                    // has one.
                    applicant = sheet.Cells[sheet.RowCount - 1, 2].Text;
                    confirm.Close();
                }
            });
            Assert.Equal("*资产种类", head);
            Assert.Equal("办公楼", first);
            Assert.Equal("货车", second);
            Assert.Equal("张三", applicant);
        }
    }
}
