using System.Collections.Generic;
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
    /// frmSX_Public_HZ, the receipt a 065 form shows after a submission: the receipt type picks the fill, the
    /// application fills its layout and each further item gets a row of its own above the total row.
    /// </summary>
    public class ReceiptTests
    {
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
                    FieldInfo f1 = typeof(frmSX_Public_HZ).GetField("fpSpread1", BindingFlags.Instance | BindingFlags.NonPublic);
                    FieldInfo f2 = typeof(frmSX_Public_HZ).GetField("fpSpread2", BindingFlags.Instance | BindingFlags.NonPublic);
                    SheetView sheet = ((FpSpread)f1.GetValue(receipt)).ActiveSheet;
                    for (int i = 0; i < 3; i++)
                    {
                        names[i] = sheet.Cells[5 + i, 0].Text;
                    }
                    buyer = sheet.Cells[2, 3].Text;
                    seller = sheet.Cells[1, 7].Text;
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
    }
}
