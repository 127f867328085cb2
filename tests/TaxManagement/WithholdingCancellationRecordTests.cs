/*
 * Drives the withholding-registration cancellation screen end to end through the main shell and
 * checks what its confirmation form shows and would file. Each test fills the input sheet by
 * navigating the toolbar and tree, then calls the form's check handler. That handler opens the
 * confirmation form, which a callback on UiRun intercepts. The first test rebuilds the request XML
 * from the confirmation form's three lists and confirms the filing. The second only reads the
 * document lines and closes. The constructor registers a taxpayer record before each test, and
 * Dispose clears the static user and company so no test inherits them.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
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
    /// 注销扣缴税款登记 (frmSX_ZXDJ_KJSKDJ): the reason picked from its list, the 批准文号 and the 意见说明 typed go into
    /// the request under their own fields, and the 确认表 shows them before it is filed.
    /// </summary>
    public class WithholdingCancellationRecordTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own database copy and bureau server, so state written by one
        /// test is gone before the next.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly TaxBureauServer bureau = new TaxBureauServer();

        public WithholdingCancellationRecordTests()
        {
            // Stores the taxpayer through the business layer rather than into PublicInfo, so the
            // module must find it the way it does at startup, keyed by the server's NSRSBH.
            Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", ZGSWJG = "12301000000", FxDjxh = "10112301000000000001",
                G3_djxh = "10112301000000000001", G3_gdslxDm = 1, G3_zgswjDm = "12301000000", FxNsrztDm = "03", kqccsztdjbz = "N", CIsDefault = 1
            });
        }

        public void Dispose()
        {
            // The statics are cleared before the server and database are disposed, so nothing
            // later reads a company whose data is gone.
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            bureau.Dispose();
            db.Dispose();
        }

        private static void Call(object target, string name)
        {
            // Passes the form itself as sender, with public and non-public instance methods
            // searched; an unknown name leaves GetMethod null and the test fails on Invoke.
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, new object[] { target, EventArgs.Empty });
        }

        [Fact]
        public void WithholdingCancellationFilesItsReasonDocumentAndExplanation()
        {
            UiRun ui = new UiRun();
            string shownReason = null, shownDocument = null;
            XmlDocument request = new XmlDocument();
            // The callback sees other forms too, such as message boxes, so it reacts only to the
            // confirmation form.
            ui.OnOtherForm = f =>
            {
                if (!(f is frmSX_ZXDJ_KJSKDJ_MX)) return;
                // The confirmation sheet uses the input sheet's coordinates: reason at (2,1),
                // approval document at (3,4).
                SheetView confirm = ModuleShell.Field<FpSpread>(f, "fpSpread1").ActiveSheet;
                shownReason = confirm.Cells[2, 1].Text;
                shownDocument = confirm.Cells[3, 4].Text;
                // Packs the same three lists the confirmation form holds, so the XML asserted
                // below is the body that filing would send.
                PackData_ZXDJ_KJSK pack = new PackData_ZXDJ_KJSK
                {
                    lst_zxdj_kjsk_zb = ((frmSX_ZXDJ_KJSKDJ_MX)f).lst_zxdj_kjsk_zb, lst_zxdj_kjsk_mx = ((frmSX_ZXDJ_KJSKDJ_MX)f).lst_zxdj_kjsk_mx,
                    lst_zxdj_kjsk_mx1 = ((frmSX_ZXDJ_KJSKDJ_MX)f).lst_zxdj_kjsk_mx1
                };
                request.LoadXml(pack.GetBwData());
                // Posting the click with BeginInvoke lets this callback return first, so
                // confirming runs from the form's message loop after it has shown.
                f.BeginInvoke(new Action(() => Call(f, "button1_Click")));
            };
            ModuleShell.Run(ui, shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxDestroy_KjskdjCmd");
                frmSX_ZXDJ_KJSKDJ form = ModuleShell.Hosted<frmSX_ZXDJ_KJSKDJ>(v);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                // Picks the fifth entry of the reason combo; the asserts below expect its text to
                // show as 依法终止扣缴义务 and its code to go out as 05.
                sheet.Cells[2, 1].Text = ((FarPoint.Win.Spread.CellType.ComboBoxCellType)sheet.Cells[2, 1].CellType).Items[4];
                sheet.Cells[3, 4].Text = "示税批〔2026〕8号";
                sheet.Cells[4, 1].Text = "扣缴义务终止";
                // The check handler builds the lists and opens the confirmation form that the
                // callback above handles.
                Call(form, "tsbJC_Click");
            });
            Assert.Equal("依法终止扣缴义务", shownReason);
            Assert.Equal("示税批〔2026〕8号", shownDocument);
            Assert.Equal("05", request.SelectSingleNode("//zxyyDm").InnerText);
            Assert.Equal("示税批〔2026〕8号", request.SelectSingleNode("//pzwh").InnerText);
            Assert.Equal("扣缴义务终止", request.SelectSingleNode("//yjsm").InnerText);
            // No document lines were typed, so the other-materials field is present but empty.
            Assert.Equal(string.Empty, request.SelectSingleNode("//sjqtswzlzl").InnerText);
            Assert.Contains(ui.Messages, m => m.Contains("注销扣缴税款登记已提交"));
        }

        /// <summary>The 税务资料种类 lines are typed into (both rows of the sheet and one added by 增行) and all go out.</summary>
        [Fact]
        public void WithholdingCancellationFilesTheDocumentLinesTyped()
        {
            UiRun ui = new UiRun();
            string filed = null;
            ui.OnOtherForm = f =>
            {
                if (!(f is frmSX_ZXDJ_KJSKDJ_MX)) return;
                // Records each document line as "kind count" joined by "|"; the form is then
                // closed without confirming, so nothing is filed.
                filed = string.Join("|", ((frmSX_ZXDJ_KJSKDJ_MX)f).lst_zxdj_kjsk_mx1.Select(l => l.lx + " " + l.sl));
                f.Close();
            };
            ModuleShell.Run(ui, shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxDestroy_KjskdjCmd");
                frmSX_ZXDJ_KJSKDJ form = ModuleShell.Hosted<frmSX_ZXDJ_KJSKDJ>(v);
                FpSpread spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
                spread.ActiveSheet.Cells[2, 1].Text = ((FarPoint.Win.Spread.CellType.ComboBoxCellType)spread.ActiveSheet.Cells[2, 1].CellType).Items[4];
                // Invoked before typing so that the sheet holds a row for each of the three lines
                // written below.
                Call(form, "tsbExport_Click");
                // Lines start on the row after the header whose first cell reads 税务资料种类; First
                // throws if no such header exists.
                int first = Enumerable.Range(0, spread.ActiveSheet.RowCount).First(r => spread.ActiveSheet.Cells[r, 0].Text == "税务资料种类") + 1;
                string[] lines = { "发票领购簿 1", "涉税文书 3", "纳税申报表 2" };
                for (int i = 0; i < lines.Length; i++)
                    for (int c = 0; c < 2; c++)
                    {
                        // The kind goes in column 0 and the count in column 3; for i=1, c=1 this
                        // is row first+1, column 3, text "3".
                        spread.ActiveSheet.SetActiveCell(first + i, c * 3);
                        Assert.True(spread.StartCellEditing(null, true), "line " + (i + 1) + " takes no input");
                        // Typing through the editing control runs the sheet's edit handlers, which
                        // setting Cell.Text directly would bypass.
                        spread.EditingControl.Text = lines[i].Split(' ')[c];
                        spread.StopCellEditing();
                    }
                Call(form, "tsbJC_Click");
            });
            Assert.Equal("发票领购簿 1|涉税文书 3|纳税申报表 2", filed);
        }
    }
}
