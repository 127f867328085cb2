/*
 * Drives seven 涉税办理 matters end to end through ModuleShell against a TaxBureauServer, over a fresh
 * StartingDbCopy that has one default taxpayer added in the constructor. Each test sets
 * ui.OnOtherForm to answer the modal forms the matter opens: picker dialogs get their fields set
 * and close with OK, confirm forms get their button1_Click posted, and receipt forms
 * (frmSX_Public_HZ) have cells read before they are closed. The test then opens the matter's tree
 * node, presses its check or save once on the empty sheet, fills the sheet and presses again.
 * Assertions after Run compare the messages UiRun collected with the values captured from the
 * confirm and receipt sheets.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Pelbevio.eTax.Tests.Remote;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.TaxManagement
{
    /// <summary>
    /// 涉税办理 matters whose request templates came last, driven from the shell against the stand-in bureau: each is
    /// refused with a required field empty, then filed through its confirm form, and its receipt shows what was filed.
    /// </summary>
    public class TaxMatters4Tests : IDisposable
    {
        /// <summary>
        /// Each test gets its own database copy and bureau server, because xUnit builds a new class
        /// instance for every test; Dispose releases both.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly TaxBureauServer bureau = new TaxBureauServer();

        /// <summary>
        /// Adds the default company the shell works as, with NSRSBH taken from
        /// TaxBureauServer.Nsrsbh so the company record and the server share one taxpayer number.
        /// </summary>
        public TaxMatters4Tests()
        {
            Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", NSRLB = 1, ZGSWJG = "12301000000", FxDjxh = "10112301000000000001",
                G3_djxh = "10112301000000000001", G3_gdslxDm = 1, G3_zgswjDm = "12301000000", FxZgswjDm = "12301000000",
                FxZgswskfjDm = "12301020000", FxNsrztDm = "03", kqccsztdjbz = "N", CIsDefault = 1
            });
        }

        /// <summary>
        /// The static PublicInfo user and company outlive this instance, so they are cleared before
        /// the server and database go, or one test's sign-in would carry into the next.
        /// </summary>
        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            bureau.Dispose();
            db.Dispose();
        }

        /// <summary>
        /// Invokes an event handler by name with the (sender, EventArgs) pair WinForms handlers
        /// take, the target itself as sender; NonPublic is included so private handlers are found.
        /// A wrong name makes GetMethod return null and Invoke throw, and an exception inside the
        /// handler arrives wrapped in TargetInvocationException.
        /// </summary>
        private static void Call(object target, string name)
        {
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, new object[] { target, EventArgs.Empty });
        }

        [Fact]
        public void OutboundApplicationIsRefusedWithoutItsModeThenFiledAndItsReceiptShowsTheLine()
        {
            UiRun ui = new UiRun();
            string receiptLine = null, notice = null;
            // Every modal form the matter opens comes through here. Work on confirm and receipt
            // forms is posted with BeginInvoke, so it runs from the form's own message loop once
            // the form is showing.
            ui.OnOtherForm = f =>
            {
                // The region picker is answered by setting its public fields as given and
                // returning OK, without clicking through its tree.
                if (f is frmSX_KQYSXBG_CSH)
                {
                    frmSX_KQYSXBG_CSH d = (frmSX_KQYSXBG_CSH)f;
                    d.Qutes = true;
                    d.ls_xzqhdm = "230103";
                    d.ls_xzqhmc = "南岗区";
                    d.ls_xzqhmc1 = "黑龙江省哈尔滨市南岗区";
                    f.DialogResult = DialogResult.OK;
                }
                else if (f is frmSX_WCJYSQ_MX)
                    f.BeginInvoke(new Action(() => Call(f, "button1_Click")));
                else if (f is frmSX_Public_HZ)
                    f.BeginInvoke(new Action(() =>
                    {
                        // The receipt echoes the business line typed into row 9 of the application
                        // at row 9, column 0 of fpSpread1; fpSpread2 row 4 holds the acceptance
                        // notice. Closing the form ends its modal loop so the matter can finish.
                        receiptLine = ModuleShell.Field<FpSpread>(f, "fpSpread1").ActiveSheet.Cells[9, 0].Text;
                        notice = ModuleShell.Field<FpSpread>(f, "fpSpread2").ActiveSheet.Cells[4, 0].Text;
                        f.Close();
                    }));
            };
            ModuleShell.Run(ui, shell =>
            {
                // The matter is opened by its tree node key, and Hosted pulls the application form
                // out of the returned view.
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxForBusinessCmd");
                OutOfTownTaxCertApplicationForm form = ModuleShell.Hosted<OutOfTownTaxCertApplicationForm>(v);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                // The first check runs on the untouched sheet and must be refused with 经营方式不能为空,
                // because the mode cells in row 6 are still empty.
                Call(form, "tsbJC_Click");
                sheet.Cells[6, 1].Text = "批发零售";
                // The mode needs both its text and its code in Tag, as the picker would leave
                // them.
                sheet.Cells[6, 1].Tag = "01";
                sheet.Cells[6, 6].Text = "其他机械设备及电子产品批发";
                sheet.Cells[9, 0].Text = "办公设备";
                sheet.Cells[9, 2].Text = "哈尔滨市南岗区";
                // The period runs from today to 30 days ahead, so it stays ahead of whatever day
                // the test runs.
                sheet.Cells[9, 4].Text = DateTime.Today.ToString("yyyy-MM-dd");
                sheet.Cells[9, 6].Text = DateTime.Today.AddDays(30).ToString("yyyy-MM-dd");
                sheet.Cells[9, 7].Text = "50000";
                // The last three rows are addressed from RowCount, so rows added above them do not
                // shift the amount, the other party and the handler fields.
                sheet.Cells[sheet.RowCount - 3, 2].Text = "50000";
                sheet.Cells[sheet.RowCount - 2, 2].Text = "示例采购有限公司";
                sheet.Cells[sheet.RowCount - 1, 2].Text = "张三";
                // The second check runs on the filled sheet. It must pass and open
                // frmSX_WCJYSQ_MX, whose confirm leads on to the receipt handled above.
                Call(form, "tsbJC_Click");
            });
            // The refusal comes from the first press; the receipt line and the notice were
            // captured by the handler during the second press.
            Assert.Contains(ui.Messages, m => m.Contains("经营方式不能为空"));
            Assert.Equal("办公设备", receiptLine);
            Assert.Contains("《外出经营活动税收管理证明申请》申请，系统已受理成功", notice);
        }
        [Fact]
        public void DeferredPaymentIsRefusedWithoutItsAttachmentsThenFiledAndItsReceiptShowsTheDeferredAmount()
        {
            UiRun ui = new UiRun();
            string receiptTax = null, notice = null;
            ui.OnOtherForm = f =>
            {
                // The confirm form is the only one answered by button1_Click; the receipt is read
                // and closed below.
                if (f is PrepaidTaxDetailForm)
                    f.BeginInvoke(new Action(() => Call(f, "button1_Click")));
                else if (f is frmSX_Public_HZ)
                    f.BeginInvoke(new Action(() =>
                    {
                        receiptTax = ModuleShell.Field<FpSpread>(f, "fpSpread1").ActiveSheet.Cells[14, 9].Text;
                        notice = ModuleShell.Field<FpSpread>(f, "fpSpread2").ActiveSheet.Cells[4, 0].Text;
                        f.Close();
                    }));
            };
            // A small file under a unique temp name serves as every attachment upload. The finally
            // block removes it even when an assertion inside Run throws.
            string file = Path.Combine(Path.GetTempPath(), "yqjn-" + Guid.NewGuid().ToString("N") + ".jpg");
            File.WriteAllBytes(file, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            try
            {
                ModuleShell.Run(ui, shell =>
                {
                    Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxYQJNSKSQCmd");
                    DelayedTaxPaymentForm form = ModuleShell.Hosted<DelayedTaxPaymentForm>(v);
                    SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                    SheetView attachments = ModuleShell.Field<FpSpread>(form, "fpSpread2").ActiveSheet;
                    // The first check, before any upload, must be refused for missing required
                    // attachments.
                    Call(form, "tsbJC_Click");
                    // the eight required attachments and the second optional one, the first optional one left out
                    for (int i = 2; i <= 11; i++)
                    {
                        // i runs from 2 to 11, which is ten rows; skipping 10 leaves nine uploads.
                        if (i == 10) continue;
                        // Each upload must succeed under the name yqjn{i}.jpg. Its row then
                        // records 已上传 in column 7 and that same name in column 10, so the grid's
                        // status and its stored name match the upload; for example, i = 3 uploads
                        // and records yqjn3.jpg.
                        Assert.True(Pelbevio.eTax.TaxManagement.ClassLib.FtpUpload.UploadFileByBW(file, "yqjn" + i + ".jpg"));
                        attachments.Cells[i, 7].Text = "已上传";
                        attachments.Cells[i, 10].Text = "yqjn" + i + ".jpg";
                    }
                    // the bureau's 限缴期限 kept ahead of the day the test runs
                    sheet.Cells[14, 7].Text = DateTime.Today.AddDays(10).ToString("yyyy-MM-dd");
                    // Column 0 of row 14 is set to true to select that tax row. Column 9 holds the
                    // amount to defer, which the receipt must echo from that same cell.
                    sheet.Cells[14, 0].Value = true;
                    sheet.Cells[14, 9].Text = "5000";
                    sheet.Cells[14, 10].Text = DateTime.Today.AddDays(40).ToString("yyyy-MM-dd");
                    // The bottom rows are counted from RowCount, five, four, two and one rows up,
                    // so they hold whatever rows the template puts above them.
                    sheet.Cells[sheet.RowCount - 5, 1].Text = "1000";
                    sheet.Cells[sheet.RowCount - 5, 6].Text = "20000";
                    sheet.Cells[sheet.RowCount - 4, 1].Text = "8000";
                    sheet.Cells[sheet.RowCount - 2, 1].Text = "当期货币资金不足以缴纳税款";
                    sheet.Cells[sheet.RowCount - 1, 1].Text = "张三";
                    Call(form, "tsbJC_Click");
                });
            }
            finally
            {
                File.Delete(file);
            }
            // The first message that mentions 附列资料 comes from the first press and must say the
            // required items were not uploaded. First throws if no such message was shown.
            Assert.Contains("必报项没有上传", ui.Messages.First(m => m.Contains("附列资料")));
            Assert.Equal("5000", receiptTax);
            Assert.Contains("《延期缴纳税款申请表》申请，系统已受理成功", notice);
        }
        [Fact]
        public void RedInvoiceApplicationIsRefusedWithoutItsBuyerThenFiledAndItsConfirmationAndReceiptShowTheLineAndTotal()
        {
            UiRun ui = new UiRun();
            string receiptLine = null, notice = null, confirmTotal = null, receiptTotal = null;
            // Joins the last row's columns 5 and 7 as "amount/tax", so the confirm form and the
            // receipt can each be checked against one string. With quantity 2, price 1000 and rate
            // 0.13, both must read 2000.00/260.00.
            Func<Form, string> total = f =>
            {
                SheetView s = ModuleShell.Field<FpSpread>(f, "fpSpread1").ActiveSheet;
                return s.Cells[s.RowCount - 1, 5].Text + "/" + s.Cells[s.RowCount - 1, 7].Text;
            };
            ui.OnOtherForm = f =>
            {
                // The confirm form's total is captured before its button1_Click files the
                // application.
                if (f is frmSX_KJHZFP_MX)
                    f.BeginInvoke(new Action(() => { confirmTotal = total(f); Call(f, "button1_Click"); }));
                else if (f is frmSX_Public_HZ)
                    f.BeginInvoke(new Action(() =>
                    {
                        receiptLine = ModuleShell.Field<FpSpread>(f, "fpSpread1").ActiveSheet.Cells[5, 0].Text;
                        receiptTotal = total(f);
                        notice = ModuleShell.Field<FpSpread>(f, "fpSpread2").ActiveSheet.Cells[4, 0].Text;
                        f.Close();
                    }));
            };
            ModuleShell.Run(ui, shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_Tax_KJHZFPCmd");
                InvoiceSurrenderForm form = ModuleShell.Hosted<InvoiceSurrenderForm>(v);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                // The first check runs with the buyer cells empty and must be refused with
                // 购买方申请人不能为空.
                Call(form, "tsbJC_Click");
                sheet.Cells[1, 7].Text = "示例采购有限公司";
                sheet.Cells[2, 7].Text = "912301000000000002";
                // These are columns 0 to 7 of the item line in row 5. The amount 2000 and tax 260
                // are typed in as quantity 2 × price 1000 and 2000 × 0.13.
                string[] line = { "办公设备", "", "", "2", "1000", "2000", "0.13", "260" };
                for (int c = 0; c < line.Length; c++)
                    if (line[c] != "") sheet.Cells[5, c].Text = line[c];
                Call(form, "tsbJC_Click");
            });
            Assert.Contains(ui.Messages, m => m.Contains("购买方申请人不能为空"));
            Assert.Equal("办公设备", receiptLine);
            // 2000 and 260 were typed, yet both forms show them with two decimals.
            Assert.Equal("2000.00/260.00", confirmTotal);
            Assert.Equal("2000.00/260.00", receiptTotal);
            Assert.Contains("系统已受理成功", notice);
        }
        [Fact]
        public void CertificateSurrenderIsRefusedWithoutItsExplanationThenFiledAndItsReceiptShowsTheCertificate()
        {
            UiRun ui = new UiRun();
            string receiptCertificate = null, notice = null;
            ui.OnOtherForm = f =>
            {
                // The reason picker is answered by setting gs_zxyy and returning OK.
                if (f is frmSX_ZXDJ_CSH)
                {
                    ((frmSX_ZXDJ_CSH)f).gs_zxyy = "依法解散";
                    f.DialogResult = DialogResult.OK;
                }
                else if (f is frmSX_ZXDJ_MX)
                    f.BeginInvoke(new Action(() => Call(f, "button1_Click")));
                else if (f is frmSX_Public_HZ)
                    f.BeginInvoke(new Action(() =>
                    {
                        receiptCertificate = ModuleShell.Field<FpSpread>(f, "fpSpread1").ActiveSheet.Cells[11, 0].Text;
                        notice = ModuleShell.Field<FpSpread>(f, "fpSpread2").ActiveSheet.Cells[4, 0].Text;
                        f.Close();
                    }));
            };
            ModuleShell.Run(ui, shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxDestroyCmd");
                frmSX_ZXDJ form = ModuleShell.Hosted<frmSX_ZXDJ>(v);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                // This matter saves through tsbSave_Click rather than a check button. The first
                // save must be refused with 注销原因说明为空 until row 3 holds the explanation.
                Call(form, "tsbSave_Click");
                sheet.Cells[3, 1].Text = "股东会决议解散";
                sheet.Cells[sheet.RowCount - 1, 1].Text = "张三";
                Call(form, "tsbSave_Click");
            });
            Assert.Contains(ui.Messages, m => m.Contains("注销原因说明为空"));
            // Row 11 of the receipt must list the certificate the form itself lists; the test
            // never types it.
            Assert.Equal("税务登记证正本", receiptCertificate);
            Assert.Contains("《注销税务登记》申请，系统已受理成功", notice);
        }
        [Fact]
        public void WithholdingCancellationIsRefusedWithoutItsReasonThenFiled()
        {
            UiRun ui = new UiRun();
            ui.OnOtherForm = f =>
            {
                // No receipt form is handled here, so success is read from the 注销扣缴税款登记已提交 message
                // instead.
                if (f is frmSX_ZXDJ_KJSKDJ_MX)
                    f.BeginInvoke(new Action(() => Call(f, "button1_Click")));
            };
            string certificate = null, second = null, heading = null;
            ModuleShell.Run(ui, shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxDestroy_KjskdjCmd");
                frmSX_ZXDJ_KJSKDJ form = ModuleShell.Hosted<frmSX_ZXDJ_KJSKDJ>(v);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                // Rows 7, 8 and 9 are read before any press, so they check the layout the form
                // builds on load.
                certificate = sheet.Cells[7, 0].Text;
                second = sheet.Cells[8, 0].Text;
                heading = sheet.Cells[9, 0].Text;
                Call(form, "tsbJC_Click");
                // The reason in row 2 is the only cell filled between the refused check and the
                // one that must submit.
                sheet.Cells[2, 1].Text = "依法终止扣缴义务";
                Call(form, "tsbJC_Click");
            });
            Assert.Equal("税务登记证正本", certificate);
            // the second certificate goes on a row of its own, under the first, above the 税务证件类型 heading
            Assert.Equal("税务登记证副本", second);
            Assert.Equal("税务证件类型", heading);
            Assert.Contains(ui.Messages, m => m.Contains("注销原因不能为空"));
            Assert.Contains(ui.Messages, m => m.Contains("注销扣缴税款登记已提交"));
        }

        [Fact]
        public void SimpleCancellationIsRefusedWithoutItsReasonThenCheckedAndFiled()
        {
            UiRun ui = new UiRun();
            // Starts at true, so Assert.False can only pass if the button really was read as
            // disabled.
            bool saveBeforeCheck = true;
            ModuleShell.Run(ui, shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxDestroy_JbCmd");
                CancelRegistrationForm form = ModuleShell.Hosted<CancelRegistrationForm>(v);
                // The save button's state is read as soon as the form opens, before 即办检查
                // (toolStripButton1_Click) has run.
                saveBeforeCheck = ModuleShell.Field<ToolStripButton>(form, "tsbSave").Enabled;
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                sheet.Cells[4, 1].Text = "股东会决议解散";
                // The first check has only the explanation in row 4 and must be refused. The
                // second has the reason in row 2 as well and must report the simple-cancellation
                // conditions met, after which the save runs.
                Call(form, "toolStripButton1_Click");
                sheet.Cells[2, 1].Text = "依法解散";
                Call(form, "toolStripButton1_Click");
                Call(form, "tsbSave_Click");
            });
            Assert.Contains(ui.Messages, m => m.Contains("注销不能为空"));
            Assert.Contains(ui.Messages, m => m.Contains("您符合“简易注销条件”"));
            Assert.Contains(ui.Messages, m => m.Contains("简易注销保存成功"));
            // 保存 waits for 即办检查; the filing carries the typed 注销原因说明
            Assert.False(saveBeforeCheck);
            System.Xml.XmlDocument store = new System.Xml.XmlDocument();
            // The server keeps submissions in TaxBureau.store.xml under its private folder field,
            // which is read here by reflection. The BCJYZXDJ submission's Request text is the
            // request as it was sent.
            store.Load(Path.Combine((string)typeof(TaxBureauServer).GetField("folder", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bureau), "TaxBureau.store.xml"));
            string filed = store.SelectSingleNode("//Submission[@ServiceId='SJJZ.DJ.BCJYZXDJ.Submit']/Request").InnerText;
            if (filed.StartsWith("<sxPackage")) // sent with the attachments an earlier matter left
                using (StreamReader r = new StreamReader(new System.IO.Compression.GZipStream(new MemoryStream(Convert.FromBase64String(new System.Xml.XmlDocument
                    { InnerXml = filed }.SelectSingleNode("sxPackage/content").InnerText)), System.IO.Compression.CompressionMode.Decompress))) filed = r.ReadToEnd();
            Assert.Contains("<zxyysm>股东会决议解散</zxyysm>", filed);
        }

        [Fact]
        public void SimpleMethodFilingIsRefusedWhenTwoPeriodsOfOneTypeOverlap()
        {
            UiRun ui = new UiRun();
            // The confirm form is closed unanswered, because the check must already fail on the
            // overlap.
            ui.OnOtherForm = f => { if (f is frmSX_YBSimple_MX) f.BeginInvoke(new Action(f.Close)); };
            ModuleShell.Run(ui, shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxYBSimpleCmd");
                frmSX_YBSimple form = ModuleShell.Hosted<frmSX_YBSimple>(v);
                // An added line gives the sheet the two rows, 3 and 4, that the periods go into.
                Call(form, "tsbAddLine_Click");
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                // Both periods get type 01, and the second starts between the first's start and
                // end. That is the crossing the check must refuse.
                string[][] periods = { new[] { "2027-01-01", "2029-12-31" }, new[] { "2028-01-01", "2030-12-31" } };
                for (int i = 0; i < 2; i++)
                {
                    sheet.Cells[3 + i, 1].Value = "01";
                    sheet.Cells[3 + i, 2].Text = periods[i][0];
                    sheet.Cells[3 + i, 3].Text = periods[i][1];
                }
                SheetView attachments = ModuleShell.Field<FpSpread>(form, "fpSpread2").ActiveSheet;
                // Both attachment rows are marked uploaded, so the overlap is the only thing left
                // to refuse.
                attachments.Cells[2, 7].Text = "已上传";
                attachments.Cells[3, 7].Text = "已上传";
                Call(form, "tsbSure_Click");
            });
            Assert.Contains(ui.Messages, m => m.Contains("有效期不能存在时间交叉"));
        }
    }
}
