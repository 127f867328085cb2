/*
 * Runs three 涉税办理 matters through ModuleShell over a fresh StartingDbCopy, with the taxpayer that
 * InformationQueryTests.AddTaxpayer adds. The Collection attribute puts the class with the other
 * TaxBureau tests, so xUnit does not run them in parallel. Tests wait with
 * InformationQueryTests.Until for sheet contents or message counts rather than assume a click
 * finishes at once. Messages are compared through Shown, so counts cover only the forms' own
 * messages. Two tests file and then press again to meet the pending-item refusal.
 */
using System;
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
    /// 涉税办理 (the TaxManagement module's tree) against the stand-in bureau: 变更信息 (PendingTaxItemForm) refuses an empty item, files the
    /// change through its confirm form and then finds the change pending; 存款账户报告 (DepositAccountReportForm) loads
    /// the reported account with its bank branch; 出口退(抵)税 (SpreadsheetEntryForm) refuses an empty applicant, files the
    /// application through its confirm form to its receipt and then finds it pending.
    /// </summary>
    [Collection("TaxBureau")]
    public class TaxMattersTests : IDisposable
    {
        /// <summary>
        /// Only the database copy is owned here; this class creates no bureau server.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();

        public TaxMattersTests()
        {
            // The taxpayer comes from InformationQueryTests, so these tests sign in as the same
            // company as that class.
            InformationQueryTests.AddTaxpayer();
        }

        public void Dispose()
        {
            // The static sign-in is cleared, so the next test starts without a user or company.
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            db.Dispose();
        }

        /// <summary>The messages the forms showed, without the sign-in's question about the date.</summary>
        private static System.Collections.Generic.List<string> Shown(UiRun ui)
        {
            // Drops every message that contains 当前系统日期, leaving the form messages in the order
            // they were shown.
            return ui.Messages.Where(m => !m.Contains("当前系统日期")).ToList();
        }

        [Fact]
        public void ChangeIsRefusedEmptyThenFiledAndThenFoundPending()
        {
            UiRun ui = new UiRun();
            int confirms = 0;
            ui.OnOtherForm = f =>
            {
                if (f is frmSX_BGDJ_mx)
                {
                    confirms++;
                    // The confirm's 提交 button is found by its text. Single throws unless exactly
                    // one button has that text.
                    f.BeginInvoke(new Action(() => ModuleShell.All(f).OfType<Button>().Single(b => b.Text == "提交").PerformClick()));
                }
            };
            string before = null;
            System.Collections.Generic.List<string> messages = null;
            ModuleShell.Run(ui, shell =>
            {
                Control tree = shell.ClickToolbar("涉税办理");
                Control view = shell.ClickNode(tree, "TM_TaxChangeCmd");
                PendingTaxItemForm form = InformationQueryTests.Find<PendingTaxItemForm>(view);
                SheetView sheet = ModuleShell.All(form).OfType<FpSpread>().Single().ActiveSheet;
                // No press happens until the sheet is named 变更税务登记, that is, until the template
                // has loaded.
                InformationQueryTests.Until(() => sheet.SheetName == "变更税务登记");

                // The first press comes before any row is filled and must be refused with
                // 第1行变更项目不能为空.
                ModuleShell.Call(form, "tsbJC_Click");
                InformationQueryTests.Until(() => Shown(ui).Count > 0);
                before = string.Join("|", Shown(ui));

                // 生产经营地址 as the item picker leaves it (name ~edit type |code list), then the new address.
                sheet.Cells[4, 1].Text = "生产经营地址                    ~1                  |";
                // The item's code goes in Tag, as the picker would leave it.
                sheet.Cells[4, 1].Tag = "016";
                sheet.Cells[4, 2].Text = "示例市示例路1号";
                sheet.Cells[4, 3].Text = "示例市示例路2号";
                sheet.Cells[4, 10].Text = "1";
                sheet.Cells[sheet.RowCount - 1, 1].Text = "王五";
                ModuleShell.Call(form, "tsbJC_Click");
                // Each press waits for one more message, so message i belongs to press i + 1: the
                // refusal, the submission, then the pending notice.
                InformationQueryTests.Until(() => Shown(ui).Count > 1);

                // The third press, with the same data, must find the change pending instead of
                // filing it again.
                ModuleShell.Call(form, "tsbJC_Click");
                InformationQueryTests.Until(() => Shown(ui).Count > 2);
                messages = Shown(ui);
            });
            Assert.Contains("第1行变更项目不能为空", before);
            // A single confirm shows that the pending check stopped the third press before the
            // confirm form.
            Assert.Equal(1, confirms);
            Assert.Equal(3, messages.Count);
            Assert.Contains("变更登记已提交", messages[1]);
            Assert.Contains("受理", messages[1]);
            Assert.Contains("已存在【变更登记】待办信息", messages[2]);
        }

        [Fact]
        public void RefundApplicationIsRefusedEmptyThenFiledWithItsReceiptAndThenFoundPending()
        {
            UiRun ui = new UiRun();
            int confirms = 0, receipts = 0;
            ui.OnOtherForm = f =>
            {
                if (f is frmSX_RKJMTDS_MX)
                {
                    confirms++;
                    // The confirm is submitted through its button1 field rather than by button
                    // text.
                    f.BeginInvoke(new Action(() => ModuleShell.Field<Button>(f, "button1").PerformClick()));
                }
                else if (f is frmSX_Public_HZ)
                {
                    receipts++;
                    f.BeginInvoke(new Action(f.Close));
                }
            };
            System.Collections.Generic.List<string> messages = null;
            ModuleShell.Run(ui, shell =>
            {
                Control tree = shell.ClickToolbar("涉税办理");
                Control view = shell.ClickNode(tree, "TM_TaxRKJMTDSCmd");
                SpreadsheetEntryForm form = InformationQueryTests.Find<SpreadsheetEntryForm>(view);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                // Filing waits until the template has more than five rows and the value at row 3,
                // column 4 has loaded.
                InformationQueryTests.Until(() => sheet.RowCount > 5 && sheet.Cells[3, 4].Text != string.Empty);

                ModuleShell.Call(form, "tsbSave_Click");
                InformationQueryTests.Until(() => Shown(ui).Count > 0);

                sheet.Cells[1, 1].Text = "示例纳税人有限公司";
                sheet.Cells[1, 4].Text = "企业";
                sheet.Cells[2, 1].Text = "李四";
                sheet.Cells[2, 4].Text = "0451-00000000";
                // 征收项目 and 品目 as their pickers leave them: the name, and the code in Tag.
                sheet.Cells[5, 0].Text = "城市维护建设税";
                sheet.Cells[5, 0].Tag = "10109";
                sheet.Cells[5, 2].Text = "市区（增值税附征）";
                sheet.Cells[5, 2].Tag = "101090101";
                sheet.Cells[5, 3].Text = "2026-11-01";
                sheet.Cells[5, 4].Text = "2026-11-30";
                sheet.Cells[5, 5].Text = "323016261200000002";
                sheet.Cells[5, 6].Text = "227.50";
                sheet.Cells[sheet.RowCount - 1, 3].Text = "李四";
                ModuleShell.Call(form, "tsbSave_Click");
                // The filing is awaited by its receipt, because it adds no message to Shown.
                InformationQueryTests.Until(() => receipts > 0);

                ModuleShell.Call(form, "tsbSave_Click");
                InformationQueryTests.Until(() => Shown(ui).Count > 1);
                messages = Shown(ui);
            });
            // Two messages in all: the refusal from the first save and the pending notice from the
            // third.
            Assert.Equal(2, messages.Count);
            Assert.Contains("申请人名称为空", messages[0]);
            Assert.Equal(1, confirms);
            Assert.Equal(1, receipts);
            Assert.Contains("已存在【入库减免退抵税申请】待办信息", messages[1]);
        }

        [Fact]
        public void DepositAccountReportLoadsTheReportedAccount()
        {
            string kind = null, branch = null, account = null;
            UiRun ui = new UiRun();
            ModuleShell.Run(ui, shell =>
            {
                Control tree = shell.ClickToolbar("涉税办理");
                Control view = shell.ClickNode(tree, "TM_TaxSaveReportCmd");
                DepositAccountReportForm form = InformationQueryTests.Find<DepositAccountReportForm>(view);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                // Reading waits until the account cell in row 5 has loaded.
                InformationQueryTests.Until(() => sheet.RowCount > 5 && sheet.Cells[5, 9].Text != string.Empty);
                kind = sheet.Cells[5, 1].Text;
                branch = sheet.Cells[5, 7].Text;
                account = sheet.Cells[5, 9].Text;
            });
            // Loading must show nothing but the date question that Shown filters out.
            Assert.Empty(Shown(ui));
            Assert.Equal("基本存款账户", kind);
            Assert.Equal("中国工商银行示例市示例路支行", branch);
            Assert.Equal("6200000000000000", account);
        }
    }
}
