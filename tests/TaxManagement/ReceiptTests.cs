/*
 * Builds frmSX_Public_HZ receipts straight from model lists, shows each without a shell and reads
 * fixed cells to check the layout that the receipt type gives. Item and Filled prepare the model
 * records, and Shown displays a receipt and returns its first sheet. Every receipt is read and
 * closed inside its own using block within a UiRun.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Tests.CommonCore;
using Xunit;

namespace Pelbevio.eTax.Tests.TaxManagement
{
    /// <summary>
    /// frmSX_Public_HZ, the receipt a TaxManagement form shows after a submission: the receipt type picks the fill, the
    /// application fills its layout and each further item gets a row of its own above the total row.
    /// </summary>
    public class ReceiptTests
    {
        /// <summary>
        /// One line with quantity 1, whose amount is used as both the unit price and the line
        /// total.
        /// </summary>
        private static SW_SX_KJHZFP_MX Item(string name, string amount)
        {
            return new SW_SX_KJHZFP_MX { mc = name, sl = "1", dj = amount, je = amount, sll = "0.13", se = "1.30" };
        }

        [Fact]
        public void RedInvoiceReceiptFillsOneRowPerItemAboveTheTotal()
        {
            string[] names = new string[3];
            string buyer = null, seller = null, total = null, notice = null;
            int rows = 0;
            new UiRun().Run(() =>
            {
                using (frmSX_Public_HZ receipt = new frmSX_Public_HZ
                {
                    ls_lx = "Kjhzfp",
                    RedInvoiceHeaders = new List<SW_SX_KJHZFP> { new SW_SX_KJHZFP { nsrsbh = "91230100000000001A", nsrmc = "购方", nsrsbh1 = "91230100000000002B", nsrmc1 = "销方" } },
                    RedInvoiceItems = new List<SW_SX_KJHZFP_MX> { Item("甲", "10.00"), Item("乙", "20.00"), Item("丙", "30.00") }
                })
                {
                    receipt.Show();
                    Application.DoEvents();
                    // Both spreads are private fields read by reflection; fpSpread2 holds the
                    // notice text.
                    FieldInfo f1 = typeof(frmSX_Public_HZ).GetField("fpSpread1", BindingFlags.Instance | BindingFlags.NonPublic);
                    FieldInfo f2 = typeof(frmSX_Public_HZ).GetField("fpSpread2", BindingFlags.Instance | BindingFlags.NonPublic);
                    SheetView sheet = ((FpSpread)f1.GetValue(receipt)).ActiveSheet;
                    for (int i = 0; i < 3; i++)
                    {
                        // Items start at row 5, one row each, so 甲, 乙 and 丙 land in rows 5, 6 and
                        // 7.
                        names[i] = sheet.Cells[5 + i, 0].Text;
                    }
                    buyer = sheet.Cells[2, 3].Text;
                    seller = sheet.Cells[1, 7].Text;
                    // With three items the sheet has 9 rows, so the 合计 row is row 8, right after
                    // the last item.
                    rows = sheet.RowCount;
                    total = sheet.Cells[rows - 1, 0].Text;
                    notice = ((FpSpread)f2.GetValue(receipt)).ActiveSheet.Cells[4, 0].Text;
                    receipt.Close();
                }
            });
            Assert.Equal(new[] { "甲", "乙", "丙" }, names);
            Assert.Equal("91230100000000001A", buyer);
            Assert.Equal("销方", seller);
            Assert.Equal(9, rows);
            Assert.Equal("合计", total);
            Assert.Contains("红字增值税专用发票开具", notice);
        }

        /// <summary>The record with every text it leaves unset empty, as the forms fill it.</summary>
        private static YQJNSK Filled(YQJNSK m)
        {
            // Only public string properties that are still null are set, so values given in the
            // initializer stay; the same record is returned so it can be used inline.
            foreach (PropertyInfo p in typeof(YQJNSK).GetProperties().Where(p => p.PropertyType == typeof(string) && p.GetValue(m, null) == null))
                p.SetValue(m, string.Empty, null);
            return m;
        }

        private static SheetView Shown(frmSX_Public_HZ receipt)
        {
            // Show plus one DoEvents lets the form fill its sheet before the cells are read.
            receipt.Show();
            Application.DoEvents();
            return ((FpSpread)typeof(frmSX_Public_HZ).GetField("fpSpread1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(receipt)).ActiveSheet;
        }

        /// <summary>证明缴销's receipt shows each goods line filed; 延期缴纳税款's names the taxes and shows their 合计.</summary>
        [Fact]
        public void ReceiptsShowEveryFiledLineAndTheTotal()
        {
            string goods = null, deferred = null;
            new UiRun().Run(() =>
            {
                using (frmSX_Public_HZ receipt = new frmSX_Public_HZ
                {
                    ls_lx = "Wcjyhdhx",
                    lst_hx = new List<TS_WCJYHX> { new TS_WCJYHX { nsrsbh = "912301000000000001", nsrmc = "示例纳税人有限公司" } },
                    lst_hx_hf = new[] { "办公设备销售", "安装服务", "运输服务" }.Select(n => new TS_WCJYHX_HF { mc = n, sl = "3%" }).ToList(),
                    lst_hx_fp = new List<TS_WCJYHX_FP> { new TS_WCJYHX_FP { pzzl = "税收电子缴款书", zsxm = "增值税", se = "300.00" } }
                })
                {
                    SheetView sheet = Shown(receipt);
                    // Rows 4 to 7 of column 1 give the three goods lines and then the heading of
                    // the next block, showing the goods block grew to exactly three rows.
                    goods = string.Join("|", Enumerable.Range(4, 4).Select(r => sheet.Cells[r, 1].Text));
                    receipt.Close();
                }
                using (frmSX_Public_HZ receipt = new frmSX_Public_HZ
                {
                    ls_lx = "YQJNSK",
                    DeferredPaymentInfos = new List<YQJNSK> { Filled(new YQJNSK()) },
                    DeferredPaymentDeclarations = new List<YQJNSK>
                    {
                        Filled(new YQJNSK { zsxm_dm = "10104", zspm_dm = "101040001", yqjnse = "9125.00" }),
                        Filled(new YQJNSK { zsxm_dm = "10101", zspm_dm = "101014001", yqjnse = "3500.00" })
                    }
                })
                {
                    SheetView sheet = Shown(receipt);
                    // Row 14 gives the first declaration's tax and item names, and row 15 the
                    // second declaration's tax name. Three rows from the end is the total: 9125.00
                    // + 3500.00 = 12625.00.
                    deferred = sheet.Cells[14, 3].Text + " " + sheet.Cells[14, 4].Text + "|" + sheet.Cells[15, 3].Text + "|" + sheet.Cells[sheet.RowCount - 3, 2].Text;
                    receipt.Close();
                }
            });
            Assert.Equal("办公设备销售|安装服务|运输服务|完税证种类", goods);
            Assert.Equal("企业所得税 " + Pelbevio.eTax.TaxManagement.ClassLib.TS_SX_CodeToText.TS_DM_ZSPM("101040001") + "|增值税|12625.00", deferred);
        }
    }
}
