/*
 * Tests drive the tax-matters module through ModuleShell and UiRun and check what it shows. Each
 * test gets its own database copy, and the constructor adds a taxpayer to it. Dispose clears the
 * static user and company before releasing that copy. The merger test answers the dialogs opened
 * during saving through UiRun.OnOtherForm and collects the message boxes UiRun records. The
 * code-lookup test calls the converter directly. The receipt test builds the receipt form itself
 * and reads cells from its two spreadsheets.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.FoundationInfo;
using Pelbevio.eTax.Tests.OnlineVerify;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.TaxManagement
{
    /// <summary>
    /// 涉税办理 (the TaxManagement module's tree) against the stand-in bureau: 合并报告 (frmSX_NSRHBFL over its setup dialog) refuses a report
    /// without its 合并（分立）时间 and files it through its confirm form to its 受理 number; the receipt of 存款账户报告
    /// (frmSX_Public_HZ) shows each reported account in a row of its own above the declaration.
    /// </summary>
    [Collection("TaxBureau")]
    public class TaxMatters2Tests : IDisposable
    {
        /// <summary>
        /// A new database copy is made for every test, because xUnit creates a new instance of the
        /// class for each Fact.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();

        public TaxMatters2Tests()
        {
            // Runs once per test on the fresh database copy, registering the taxpayer through
            // InformationQueryTests.AddTaxpayer.
            InformationQueryTests.AddTaxpayer();
        }

        public void Dispose()
        {
            // PublicInfo is static, so the user and company are cleared before the database copy
            // is disposed, keeping them out of later tests.
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            db.Dispose();
        }

        [Fact]
        public void MergerReportIsRefusedWithoutItsTimeThenFiled()
        {
            UiRun ui = new UiRun();
            string previewSbh = null;
            // Answers the setup dialog by choosing change type index 1, adding one company row to
            // dgvAfter and pressing OK. Answers the confirm form by recording its taxpayer number
            // and pressing submit. The clicks are queued with BeginInvoke so they run from the
            // form's message loop rather than inside this handler.
            ui.OnOtherForm = f =>
            {
                if (f is frmSX_NSRHBFL_CSH)
                    f.BeginInvoke(new Action(() =>
                    {
                        ModuleShell.Field<ComboBox>(f, "cbBglx").SelectedIndex = 1;
                        ModuleShell.Field<DataGridView>(f, "dgvAfter").Rows.Add("912301000000000002", "示例合并后公司", "李四", "示例市示例路2号");
                        ModuleShell.Field<Button>(f, "btnOK").PerformClick();
                    }));
                else if (f is frmSX_NSRHBFL_MX)
                {
                    // Captures the first basic-info entry of the confirm form; the final assertion
                    // expects the filer's number there, not the dgvAfter number ending in 0002.
                    previewSbh = ((frmSX_NSRHBFL_MX)f).lst_jbxx[0].nsrsbh;
                    f.BeginInvoke(new Action(() => ModuleShell.Field<Button>(f, "btnSubmit").PerformClick()));
                }
            };
            // A GUID in the name keeps runs from sharing a file, and the finally block deletes it
            // even when the shell run throws.
            string file = Path.Combine(Path.GetTempPath(), "hbfl-" + Guid.NewGuid().ToString("N") + ".jpg");
            File.WriteAllBytes(file, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            System.Collections.Generic.List<string> messages = null;
            try
            {
                ModuleShell.Run(ui, shell =>
                {
                    Control tree = shell.ClickToolbar("涉税办理");
                    Control view = shell.ClickNode(tree, "TM_TaxMergeReportCmd");
                    frmSX_NSRHBFL form = InformationQueryTests.Find<frmSX_NSRHBFL>(view);
                    SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                    SheetView attachments = ModuleShell.Field<FpSpread>(form, "fpSpread2").ActiveSheet;
                    // Polls until the sheet shows the merger type at row 2, column 4 before any
                    // cell is edited.
                    InformationQueryTests.Until(() => sheet.Cells[2, 4].Text == "吸收合并");

                    // the attachment as its 上传 button leaves it once the file is sent
                    Assert.True(Pelbevio.eTax.TaxManagement.ClassLib.FtpUpload.UploadFileByBW(file, "hbfl.jpg"));
                    // Sets the attachment row the way the upload button leaves it: status text in
                    // column 7 and the uploaded name in Tag.
                    attachments.Cells[2, 7].Text = "已上传";
                    attachments.Cells[2, 7].Tag = "hbfl.jpg";
                    sheet.Cells[3, 1].Text = "吸收合并";
                    sheet.Cells[4, 1].Text = "股东会决议";
                    sheet.Cells[5, 1].Text = "合并";
                    sheet.Cells[sheet.RowCount - 1, 1].Text = "张三";
                    // First save runs with the time cell (row 2, column 1) still empty, so exactly
                    // one system prompt is expected.
                    ModuleShell.Call(form, "tsbSave_Click");
                    InformationQueryTests.Until(() => ui.Messages.Count(m => m.Contains("系统提示")) > 0);

                    // After the time is filled, the second save must raise a second prompt; the
                    // count of more than 1 tells it apart from the first.
                    sheet.Cells[2, 1].Text = "2026-12-01";
                    ModuleShell.Call(form, "tsbSave_Click");
                    InformationQueryTests.Until(() => ui.Messages.Count(m => m.Contains("系统提示")) > 1);
                    messages = ui.Messages.Where(m => m.Contains("系统提示")).ToList();
                });
            }
            finally
            {
                File.Delete(file);
            }
            // Exactly two prompts are expected: messages[0] is the refusal for the missing time,
            // and messages[1] reports the submission and its acceptance number.
            Assert.Equal(2, messages.Count);
            Assert.Contains("合并（分立）时间不能为空", messages[0]);
            Assert.Contains("纳税人合并分立情况报告已提交", messages[1]);
            Assert.Contains("纳税人合并（分立）情况报告申请已受理，受理号", messages[1]);
            Assert.Equal("912301000000000001", previewSbh);
        }

        [Fact]
        public void MergerReportTypeNewSplitTakesASplitCode()
        {
            // Checks the converter from the split type's text to its code.
            Assert.Equal("22", Pelbevio.eTax.TaxManagement.ClassLib.TS_SX_CodeToText.TS_DM_HBFLLX("新设分立"));
        }

        [Fact]
        public void DepositAccountReceiptShowsEachAccountAboveTheDeclaration()
        {
            string first = null, second = null, name = null, clerk = null, notice = null;
            new UiRun().Run(() =>
            {
                // ls_lx "Ckzhb" selects the deposit-account layout, and lst_ckzhb holds the two
                // accounts, the second one marked as newly added.
                using (frmSX_Public_HZ receipt = new frmSX_Public_HZ
                {
                    ls_lx = "Ckzhb",
                    lst_ckzhb = new System.Collections.Generic.List<Pelbevio.eTax.TaxManagement.Model.DepositAccountRecord>
                    {
                        new Pelbevio.eTax.TaxManagement.Model.DepositAccountRecord { nsrmc = "示例纳税人有限公司", nsrsbh = "912301000000000001", czlx = "无操作", zh = "6200000000000000", jbr = "张三", baogrq = "2026-12-15" },
                        new Pelbevio.eTax.TaxManagement.Model.DepositAccountRecord { nsrmc = "示例纳税人有限公司", nsrsbh = "912301000000000001", czlx = "新增", zh = "6200000000000001", jbr = "张三", baogrq = "2026-12-15" }
                    }
                })
                {
                    receipt.Show();
                    // Pumps pending messages so the form's load handling fills both sheets before
                    // they are read.
                    Application.DoEvents();
                    SheetView sheet = ModuleShell.Field<FpSpread>(receipt, "fpSpread1").ActiveSheet;
                    // The first account is at row 5, column 9. The next account is one row lower,
                    // at row 6, where column 0 holds its operation type and column 9 its number,
                    // so second reads "新增 6200000000000001".
                    first = sheet.Cells[5, 9].Text;
                    second = sheet.Cells[6, 0].Text + " " + sheet.Cells[6, 9].Text;
                    name = sheet.Cells[1, 4].Text;
                    // The last row, column 4, holds the clerk; column 4 of row 1 holds the
                    // taxpayer name.
                    clerk = sheet.Cells[sheet.RowCount - 1, 4].Text;
                    notice = ModuleShell.Field<FpSpread>(receipt, "fpSpread2").ActiveSheet.Cells[4, 0].Text;
                    receipt.Close();
                }
            });
            Assert.Equal("6200000000000000", first);
            Assert.Equal("新增 6200000000000001", second);
            Assert.Equal("示例纳税人有限公司", name);
            Assert.Equal("张三", clerk);
            Assert.Contains("纳税人存款账户账号报告表", notice);
        }
    }
}
