/*
 * Checks two things. First, what the 复业 and 证明缴销 confirm forms and receipts lay out. Second, what
 * the bureau receives when a file is uploaded in one matter before another is opened. The first
 * test builds the forms straight from model lists and reads their cells through Sheet and Units.
 * The second drives the shell and then reads the TaxBureauServer's store file to see which
 * requests carried the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Pelbevio.eTax.Tests.Remote;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.TaxManagement
{
    /// <summary>
    /// 涉税办理: the cells the 确认表 and 回执 show for what was filed, and the values a matter's requests carry.
    /// </summary>
    public class ReceiptFieldsTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly TaxBureauServer bureau = new TaxBureauServer();

        public ReceiptFieldsTests()
        {
            // The same default company as the other TaxManagement tests, with FxLrrDm added.
            Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", ZGSWJG = "12301000000", FxDjxh = "10112301000000000001",
                G3_djxh = "10112301000000000001", G3_gdslxDm = 1, G3_zgswjDm = "12301000000", FxNsrztDm = "03", kqccsztdjbz = "N", CIsDefault = 1,
                FxLrrDm = "12301020101"
            });
        }

        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            // SxParm's wjbh and wjmx are static fields that outlive the test, so they are emptied
            // to keep one test's upload out of the next.
            SxParm.wjbh = SxParm.wjmx = string.Empty;
            bureau.Dispose();
            db.Dispose();
        }

        private static SheetView Sheet(Form form)
        {
            // Showing the form and pumping messages once lets its load-time filling run before any
            // cell is read; the spread is the private field fpSpread1.
            form.Show();
            Application.DoEvents();
            return ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
        }

        /// <summary>The 单位 of each 领回发票 line below the 发票种类 heading.</summary>
        private static string Units(SheetView sheet)
        {
            // The first row whose column 0 reads 发票种类 is the heading; First throws if no row has
            // it.
            int head = Enumerable.Range(0, sheet.RowCount).First(r => sheet.Cells[r, 0].Text == "发票种类");
            // Joins column 1 of every row after the heading; with the heading at row 7 of 10 rows,
            // rows 8 and 9 give "份|份".
            return string.Join("|", Enumerable.Range(head + 1, sheet.RowCount - head - 1).Select(r => sheet.Cells[r, 1].Text));
        }

        /// <summary>复业's 确认表 and 回执 show every 领回发票 line's 单位; 证明缴销's 回执 names the 经营地办税人员 cell.</summary>
        [Fact]
        public void ReceiptsShowEachInvoiceLinesUnitAndTheLocalAgentsLabel()
        {
            // Sets the company directly, since no shell runs in this test; only number and name
            // are given.
            PubMod.PublicInfo.Sys_Comp = new PubMod.Sys_Comp { NSRSBH = "912301000000000050", NSRMC = "示例停业商店有限公司" };
            List<SW_SX_FYDJ_JBXX> basic = new List<SW_SX_FYDJ_JBXX>
            {
                new SW_SX_FYDJ_JBXX { bgrq = "2026-12-16", fyrq = "2026-12-16", hztyqxq = "2026-11-01", hztyqxz = "2027-01-31" }
            };
            // Two invoice lines of one sheet each, with start and end number equal and the same
            // kind code; the forms should list one row for each.
            List<SW_SX_FYDJ_FPXX> invoices = new[] { "00000001", "00000026" }
                .Select(n => new SW_SX_FYDJ_FPXX { jhfpzlDm = "000003100101", fpDm = "123010000050", fpqshm = n, fpzzhm = n, fpsl = "1" }).ToList();
            string confirmed = null, received = null, agent = null, kind = null;
            // Each form is shown, read and closed inside its own using block, so it is disposed
            // before the next one is built.
            new UiRun().Run(() =>
            {
                using (frmSX_FYDJ_MX confirm = new frmSX_FYDJ_MX
                {
                    lst_jbxx = basic, lst_fpxx = invoices, lst_qtzl = new List<SW_SX_FYDJ_QTZL>(), lst_swzj = new List<SW_SX_FYDJ_SWZJ>()
                })
                {
                    SheetView sheet = Sheet(confirm);
                    confirmed = Units(sheet);
                    // The last row's column 0 is the kind text of the final invoice line, compared
                    // below with TS_SX_CodeToText's text for the same code.
                    kind = sheet.Cells[sheet.RowCount - 1, 0].Text;
                    confirm.Close();
                }
                using (frmSX_Public_HZ receipt = new frmSX_Public_HZ
                {
                    ls_lx = "Fydj", lst_fydj_jbxx = basic, lst_fydj_fpxx = invoices,
                    lst_fydj_qtzl = new List<SW_SX_FYDJ_QTZL>(), lst_fydj_swzj = new List<SW_SX_FYDJ_SWZJ>()
                })
                {
                    received = Units(Sheet(receipt));
                    receipt.Close();
                }
                using (frmSX_Public_HZ receipt = new frmSX_Public_HZ
                {
                    ls_lx = "Wcjyhdhx",
                    lst_hx = new List<TS_WCJYHX> { new TS_WCJYHX { nsrsbh = TaxBureauServer.Nsrsbh, nsrmc = "示例纳税人有限公司", wcjydbsry = "李明" } },
                    lst_hx_hf = new List<TS_WCJYHX_HF> { new TS_WCJYHX_HF { mc = "办公设备销售", sl = "3%" } },
                    lst_hx_fp = new List<TS_WCJYHX_FP> { new TS_WCJYHX_FP { pzzl = "税收电子缴款书", zsxm = "增值税", se = "100.00" } }
                })
                {
                    SheetView sheet = Sheet(receipt);
                    // Three rows from the end, columns 3 and 4 hold the 经营地办税人员 label and the name
                    // filed in wcjydbsry.
                    agent = sheet.Cells[sheet.RowCount - 3, 3].Text + "/" + sheet.Cells[sheet.RowCount - 3, 4].Text;
                    receipt.Close();
                }
            });
            Assert.Equal("份|份", confirmed);
            Assert.Equal(TS_SX_CodeToText.TS_DM_TYDJ_FPZLDM("000003100101"), kind);
            Assert.Equal("份|份", received);
            Assert.Equal("经营地办税人员/李明", agent);
        }

        /// <summary>An attachment uploaded in 存款账户报告 goes with that matter only: 三方协议, opened next, lists its agreements without it.</summary>
        [Fact]
        public void AMatterOpenedAfterAnUploadSendsNoneOfThatAttachment()
        {
            // A temporary .jpg with a unique name, deleted in the finally block even when the run
            // throws.
            string jpg = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".jpg");
            File.WriteAllBytes(jpg, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            UiRun ui = new UiRun();
            try
            {
                ModuleShell.Run(ui, shell =>
                {
                    shell.ClickToolbar("信息查询");
                    Control tree = shell.ClickToolbar("涉税办理");
                    // 存款账户报告 is opened first, so the upload below belongs to that matter; 三方协议 is
                    // opened after it, and its requests are what the asserts inspect.
                    shell.ClickNode(tree, "TM_TaxSaveReportCmd");
                    // UploadFileByBW sends the file under the name ckzhbg.jpg and must report
                    // success.
                    Assert.True(FtpUpload.UploadFileByBW(jpg, "ckzhbg.jpg"));
                    shell.ClickNode(tree, "TM_TaxThreepartyagreement");
                });
            }
            finally
            {
                File.Delete(jpg);
            }
            XmlDocument store = new XmlDocument();
            // The server's folder field is private, so it is read by reflection to locate
            // TaxBureau.store.xml, where submissions are recorded.
            store.Load(Path.Combine((string)typeof(TaxBureauServer).GetField("folder", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bureau), "TaxBureau.store.xml"));
            // Returns the Request text of every Submission with the given ServiceId.
            Func<string, string[]> sent = id => store.SelectNodes("//Submission[@ServiceId='" + id + "']/Request").Cast<XmlNode>().Select(n => n.InnerText).ToArray();
            Assert.Contains(sent("C00.TY.ZLBS.tpUpload"), r => r.Contains("<wjbh>ckzhbg.jpg</wjbh>"));
            // NotEmpty comes first because Assert.All would pass on an empty list without checking
            // anything.
            Assert.NotEmpty(sent("SJJZ.TY.CXJK26.Commom"));
            Assert.All(sent("SJJZ.TY.CXJK26.Commom"), r => Assert.DoesNotContain("ckzhbg.jpg", r));
        }
    }
}
