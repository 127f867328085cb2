/*
 * Drives the statement forms of several company categories through their own UI handlers and
 * checks what they store and show. Each test first sets the global company profile, then opens a
 * form, makes a sheet active, types figures and calls the form's private save or declare handler
 * by reflection. A fresh form opened afterwards must read those figures back from the database.
 * UiRun collects the message boxes the forms raise, and the tests assert on those texts. Each test
 * restores the global profile and the database copy through Dispose.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.Remote;
using Xunit;

namespace Pelbevio.eTax.Tests.TaxService
{
    /// <summary>
    /// 地税申报's financial statements, part I (categories 91-99, 910-916): each form family builds its sheets from its
    /// report rows and layouts, saves a figure typed into a sheet and shows it again in a new form of the family; the
    /// checks the forms run on saving refuse a wrong figure with their own message; the small-enterprise set is declared
    /// from its 申报 button through the declare dialog to the stand-in bureau.
    /// </summary>
    [Collection("TaxBureau")]
    public class LocalStatementsFTests : IDisposable
    {
        /// <summary>
        /// Registration key put into the profile's G3_djxh and passed to every GetModel lookup. The
        /// lookups only find rows the forms saved if both use this same value.
        /// </summary>
        private const string Djxh = "10112301000000000001";
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own database copy,
        /// released in Dispose.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// Captured when the instance is built, before any test replaces the global profile, so
        /// Dispose can put back what was there.
        /// </summary>
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public void Dispose()
        {
            // The profile is a process-wide static, and the "TaxBureau" collection keeps these
            // tests from running in parallel. Restoring it here stops one test's company from
            // leaking into the next.
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        /// <summary>the company with its statement set (CW_LB), filing monthly</summary>
        private static void Company(int cwLb)
        {
            // Replaces the whole profile object. Tests that then set CW_YJNBZ change this new
            // instance, which Dispose discards.
            PublicInfo.Sys_Comp = new Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", G3_djxh = Djxh, G3_nsrztDm = "03", CW_LB = cwLb, CW_YJNBZ = 1, OD_SB_SBFS = 1
            };
        }

        /// <summary>
        /// Calls a non-public instance method by name on the form or any of its base classes.
        /// </summary>
        private static void Invoke(Form form, string method, params object[] args)
        {
            // DeclaredOnly is used at each level because a private handler declared in a base
            // class is not returned when GetMethod searches the derived type.
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (m != null)
                {
                    // With no arguments the call uses the event-handler shape, sender null and
                    // EventArgs.Empty, so Invoke(f, "tsbSave_Click") behaves like a button click.
                    m.Invoke(form, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
                    return;
                }
            }
            // Reached only when no class in the chain declares the method, so a renamed handler
            // fails the test instead of being skipped.
            throw new MissingMethodException(form.GetType().Name, method);
        }

        /// <summary>the named tab, made active as a click on it does (which loads its layout and saved figures)</summary>
        private static SheetView Sheet(Form form, string name)
        {
            // Searches nested controls and requires exactly one FpSpread named fpSpread1. Single
            // throws if there are none or several.
            FpSpread spread = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
            // The tab-click handler runs before the active sheet changes, in the same order as a
            // real click.
            Invoke(form, "fpSpread1_SheetTabClick", null, null);
            // Throws if no tab has this name. An optional statement that was not selected has no
            // tab.
            spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => s.SheetName == name);
            // Setting ActiveSheet from code is followed by a direct call to the change handler, so
            // the sheet's layout and figures are loaded by the form itself.
            Invoke(form, "fpSpread1_ActiveSheetChanged", null, EventArgs.Empty);
            return spread.ActiveSheet;
        }

        /// <summary>a new form shown as its view shows it, handed to body, then closed</summary>
        private static void Open(Func<Form> make, Action<Form> body)
        {
            using (Form form = make())
            {
                // Show followed by DoEvents lets the form's load and show handlers finish before
                // body touches the sheets.
                form.Show();
                Application.DoEvents();
                body(form);
                form.Close();
            }
        }

        /// <summary>types the figures into the named sheet, saves it, and finds them in a new form's sheet</summary>
        private static UiRun SaveAndReopen(Func<Form> make, string sheet, params int[][] cells)
        {
            // Both forms are opened inside one Run, so the messages from saving and from reopening
            // end up in one list.
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                Open(make, f =>
                {
                    SheetView s = Sheet(f, sheet);
                    // Each cell is {row, column, value}. For example, {6, 2, 1000} writes "1000"
                    // into row 6, column 2.
                    foreach (int[] c in cells) s.Cells[c[0], c[1]].Text = c[2].ToString();
                    Invoke(f, "tsbSave_Click");
                });
                // This is a second form instance, so a match proves the value came from storage
                // rather than from the first form's grid.
                Open(make, f =>
                {
                    SheetView s = Sheet(f, sheet);
                    foreach (int[] c in cells) Assert.Equal(c[2].ToString(), s.Cells[c[0], c[1]].Text);
                });
            });
            // Contains is used, so other messages such as warnings may also appear. The save
            // itself must still have succeeded.
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            return ui;
        }

        /// <summary>clicks the dialog's 申报 once its Shown handler has chosen 财务报表 and listed the reports</summary>
        private static void DeclareWhenListed(frmTS_SB_Declare dialog)
        {
            // A WinForms Timer ticks on the UI thread, so it can poll the dialog every 100 ms
            // without blocking the dialog's own Shown handler.
            Timer wait = new Timer { Interval = 100 };
            wait.Tick += (s, e) =>
            {
                // Keeps waiting while the report list is empty.
                if (dialog.LstReport.Count == 0) return;
                // Disposed before clicking, so the dialog's 申报 runs only once.
                wait.Dispose();
                Invoke(dialog, "tsbDeclare_Click");
            };
            wait.Start();
        }

        [Fact]
        public void SmallEnterpriseSetSavesRefusesUnbalancedSheetAndIsDeclaredToTheBureau()
        {
            Company(1);
            // Rows 6 and 36 carry equal figures on both sides. This first save has to succeed for
            // SaveAndReopen to pass, so these values satisfy the form's balance checks.
            UiRun ui = SaveAndReopen(() => new frmTS_CW_XQY(), "资产负债表", new[] { 6, 2, 1000 }, new[] { 6, 6, 1000 }, new[] { 36, 2, 1000 }, new[] { 36, 6, 1000 });
            // the declare dialog its 申报 button opens is answered with the dialog's own 申报 once it lists the set
            ui.OnOtherForm = f => { if (f is frmTS_SB_Declare) DeclareWhenListed((frmTS_SB_Declare)f); };
            // OnOtherForm was set after the first Run, so it applies only to this second run.
            ui.Run(() => Open(() => new frmTS_CW_XQY(), f =>
            {
                // 999 against the 1000 kept on row 36 breaks the equality, and the save at 128 is
                // refused with the warning asserted below.
                Sheet(f, "资产负债表").Cells[6, 6].Text = "999";
                Invoke(f, "tsbSave_Click");
                // The income and cash-flow sheets are each made active and saved unchanged before
                // the set is declared.
                foreach (string name in new[] { "利润表", "现金流量表" })
                {
                    Sheet(f, name);
                    Invoke(f, "tsbSave_Click");
                }
                // The balancing figure is restored before 申报, so the declare succeeds on a
                // balanced sheet.
                Sheet(f, "资产负债表").Cells[6, 6].Text = "1000";
                Invoke(f, "tsbDeclare_Click");
            }));

            Assert.Contains("frmWarnMsg: 资产负债表： 30行不等于53行，不能保存", ui.Messages);
            Assert.Contains("frmOkMsg: 申报成功！", ui.Messages);
            // After the declare, the filing record for the 财务报表 category and the current month
            // must carry SBBZ 1.
            Assert.Equal(1, BLLInstance.CreateTS_SB_SBXX().GetModel(Djxh, ((int)EnumTS_SB_SZLB.财务报表).ToString(), TS_SB_Date.MonthString).SBBZ);
        }

        [Fact]
        public void GeneralEnterpriseShowsAChosenOptionalStatementAndKeepsItsFigures()
        {
            Company(0);
            // Selects optional statement 922 for the current month. The test relies on this row
            // for the 所有者权益变动表 tab to exist.
            BLLInstance.CreateTS_BB_BXXSel().Add(new TS_BB_BXXSel { NSRSBH = TaxBureauServer.Nsrsbh, UISZDM = 92, BDH = 922, OrderNo = 4, SSSQ = TS_SB_Date.MonthString });
            SaveAndReopen(() => new frmTS_CW_YBQY(), "所有者权益变动表", new[] { 7, 2, 300 }, new[] { 28, 21, 400 });
        }

        [Fact]
        public void SecuritiesSetWithoutAFilingFrequencyKeepsTheLastLineOfItsEquityStatement()
        {
            Company(13);
            // Changes the profile that Company just assigned. Dispose restores the original
            // profile.
            PublicInfo.Sys_Comp.CW_YJNBZ = 0;
            BLLInstance.CreateTS_BB_BXXSel().Add(new TS_BB_BXXSel { NSRSBH = TaxBureauServer.Nsrsbh, UISZDM = 913, BDH = 9934, OrderNo = 4, SSSQ = TS_SB_Date.MonthString });
            SaveAndReopen(() => new frmTS_CW_KJZZ_ZQ(), "所有者权益变动表", new[] { 5, 1, 500 }, new[] { 28, 16, 600 });
        }

        [Fact]
        public void BankSetKeepsBothSidesOfItsIncomeStatement()
        {
            Company(3);
            SaveAndReopen(() => new frmTS_CW_YH(), "利润表", new[] { 4, 3, 50 }, new[] { 19, 7, 60 });
        }

        [Fact]
        public void InsuranceSetStoresAsTheSecuritiesFormDoesWithItsFixedBalanceLines()
        {
            Company(4);
            SaveAndReopen(() => new frmTS_CW_BX(), "资产负债表", new[] { 5, 3, 70 }, new[] { 44, 6, 71 }, new[] { 46, 3, 72 });
            // A saved sheet also leaves a header row. Here one must exist under statement 954 for
            // the current month.
            Assert.NotNull(BLLInstance.CreateTS_BB_BSY().GetModel(Djxh, 954, TS_SB_Date.MonthString));
        }

        [Fact]
        public void GuaranteeSetKeepsItsBalanceLinesAfterTheTwoSides()
        {
            Company(6);
            SaveAndReopen(() => new frmTS_CW_DB(), "资产负债表", new[] { 5, 2, 80 }, new[] { 51, 3, 81 }, new[] { 51, 7, 81 }, new[] { 54, 6, 82 });
        }

        [Fact]
        public void GuaranteeIncomeStatementTakesOverThePreviousPeriodFigures()
        {
            // the previous month's statement, stored under the filer's registration key as the form saves it
            Company(6);
            // The header row is keyed by MonthStringLast, so it belongs to the month before the
            // one the form opens.
            BLLInstance.CreateTS_BB_BSY().Add(new TS_BB_BSY { NSRSBH = TaxBureauServer.Nsrsbh, DJXH = Djxh, BDH = 961, SSSQ = TS_SB_Date.MonthStringLast, LRSJ = DateTime.Now, QSSJ = "", JZSJ = "" });
            // The generated BXH is read back so the detail rows can hang under that header.
            int bxh = BLLInstance.CreateTS_BB_BSY().GetModel(Djxh, 961, TS_SB_Date.MonthStringLast).BXH;
            // Replaces any lines of that header with one line, LC 2, with 45 in both SNJE and
            // BQJE.
            BLLInstance.CreateTS_CW_DB_Lrb().DeleteAddTran(bxh, new System.Collections.Generic.List<TS_CW_DB_Lrb> { new TS_CW_DB_Lrb { BXH = bxh, LC = 2, SNJE = 45, BQJE = 45 } });
            string shown = null;
            // Nothing is saved here. The form only has to show the earlier figure, which lands in
            // row 5, column 2.
            new UiRun().Run(() => Open(() => new frmTS_CW_DB(), f => shown = Sheet(f, "利润表及利润分配表").Cells[5, 2].Text));
            Assert.Equal("45", shown);
        }

        [Fact]
        public void PublicInstitutionSaveAllAfterASheetFailedToLoadKeepsThatSheetsSavedFigures()
        {
            Company(8);
            string shown = null;
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                // 收入支出表 saved with a figure on its first line
                Open(() => new frmTS_CW_SY(), f => { Sheet(f, "收入支出表").Cells[5, 2].Text = "800"; Invoke(f, "tsbSave_Click"); });
                // 全部保存 while the sheet's figures cannot be read, then again once they can
                Open(() => new frmTS_CW_SY(), f =>
                {
                    // Renaming the detail table makes every read of the 收入支出表 figures fail during
                    // this first 全部保存.
                    DbHelperSQL.ExecuteSql("alter table TS_CW_SY_Srzcb rename to TS_CW_SY_Srzcb_away");
                    Invoke(f, "tsbSaveAll_Click");
                    // The table gets its name back before the second 全部保存, which runs with
                    // readable data.
                    DbHelperSQL.ExecuteSql("alter table TS_CW_SY_Srzcb_away rename to TS_CW_SY_Srzcb");
                    Invoke(f, "tsbSaveAll_Click");
                });
                Open(() => new frmTS_CW_SY(), f => shown = Sheet(f, "收入支出表").Cells[5, 2].Text);
            });
            // Only the part before the point is compared, so "800" and a decimal form such as
            // "800.00" both pass.
            Assert.Equal("800", shown.Split('.')[0]);
        }

        [Fact]
        public void PublicInstitutionAuditReportIsRefusedUntilEveryFieldIsFilled()
        {
            Company(8);
            BLLInstance.CreateTS_BB_BXXSel().Add(new TS_BB_BXXSel { NSRSBH = TaxBureauServer.Nsrsbh, UISZDM = 97, BDH = 975, OrderNo = 5, SSSQ = TS_SB_Date.MonthString });
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                Open(() => new frmTS_CW_SY(), f =>
                {
                    SheetView s = Sheet(f, "会计报告审计报告");
                    // Only the opinion is filled, so the first save is refused for the empty audit
                    // firm.
                    s.Cells[3, 1].Text = "无保留意见";
                    Invoke(f, "tsbSave_Click");
                    s.Cells[3, 3].Text = "示例会计师事务所";
                    s.Cells[4, 1].Text = "审字001号";
                    s.Cells[4, 3].Text = "李四";
                    s.Cells[5, 0].Text = "财务报表在所有重大方面公允反映。";
                    Invoke(f, "tsbSave_Click");
                });
                Open(() => new frmTS_CW_SY(), f => Assert.Equal("示例会计师事务所", Sheet(f, "会计报告审计报告").Cells[3, 3].Text));
            });
            // Equal checks the whole list in order. The first save gives exactly one warning, the
            // second exactly one success, and nothing else is shown.
            Assert.Equal(new[] { "frmWarnMsg: 会计报告审计报告： 审计会计师事务所不允许为空！", "frmOkMsg: 保存成功！" }, ui.Messages);
        }

        [Fact]
        public void SoleTraderBalanceSheetIsRefusedWhenItsTotalsDiffer()
        {
            Company(9);
            UiRun ui = new UiRun();
            ui.Run(() => Open(() => new frmTS_CW_GT(), f =>
            {
                SheetView s = Sheet(f, "资产负债表");
                // 500 and 400 are the two totals on row 17. Their difference triggers the refusal.
                s.Cells[17, 1].Text = "500";
                s.Cells[17, 3].Text = "400";
                Invoke(f, "tsbSave_Click");
            }));
            Assert.Equal(new[] { "frmWarnMsg: 资产负债表： 资产总计不等于负债及业主权益总计，不能保存" }, ui.Messages);
            // No header row exists for statement 981, so the refused save stored nothing.
            Assert.Null(BLLInstance.CreateTS_BB_BSY().GetModel(Djxh, 981, TS_SB_Date.MonthString));
        }

        [Fact]
        public void SmallEnterpriseNotesKeepTheirFigures()
        {
            Company(7);
            SaveAndReopen(() => new frmTS_CW_FZ(), "应交税费明细表", new[] { 3, 1, 11 }, new[] { 17, 2, 12 });
        }

        [Fact]
        public void CooperativeKeepsItsMembersEquityRowsByPosition()
        {
            Company(10);
            SaveAndReopen(() => new frmTS_CW_NMHZS(), "成员权益变动表", new[] { 4, 1, 21 }, new[] { 7, 4, 22 }, new[] { 13, 10, 23 });
        }

        [Fact]
        public void EnterpriseSystemIncomeStatementKeepsItsLinesAfterTheSixteen()
        {
            Company(11);
            SaveAndReopen(() => new frmTS_CW_QYKJZD(), "利润表", new[] { 4, 2, 31 }, new[] { 22, 3, 32 });
        }

        [Fact]
        public void EnterpriseSystemSetWithoutAFilingPeriodOpensMonthlyAndKeepsItsNetProfit()
        {
            Company(11);
            PublicInfo.Sys_Comp.CW_YJNBZ = 0;
            SaveAndReopen(() => new frmTS_CW_QYKJZD(), "利润表", new[] { 19, 2, 33 });
        }

        [Fact]
        public void InsuranceStandardEquityStatementKeepsItsLastLine()
        {
            Company(14);
            BLLInstance.CreateTS_BB_BXXSel().Add(new TS_BB_BXXSel { NSRSBH = TaxBureauServer.Nsrsbh, UISZDM = 914, BDH = 9944, OrderNo = 4, SSSQ = TS_SB_Date.MonthString });
            SaveAndReopen(() => new frmTS_CW_KJZZ_BX(), "所有者权益变动表", new[] { 38, 1, 34 });
        }

        [Fact]
        public void BankStandardEquityStatementKeepsItsLastLine()
        {
            Company(12);
            BLLInstance.CreateTS_BB_BXXSel().Add(new TS_BB_BXXSel { NSRSBH = TaxBureauServer.Nsrsbh, UISZDM = 912, BDH = 9924, OrderNo = 4, SSSQ = TS_SB_Date.MonthString });
            SaveAndReopen(() => new frmTS_CW_KJZZ_SY(), "所有者权益变动表", new[] { 38, 1, 34 });
        }

        [Fact]
        public void BankStandardSetWithoutAFilingPeriodOpensMonthlyAndKeepsItsBalanceSheet()
        {
            Company(12);
            PublicInfo.Sys_Comp.CW_YJNBZ = 0;
            SaveAndReopen(() => new frmTS_CW_KJZZ_SY(), "资产负债表", new[] { 5, 2, 95 });
        }

        [Fact]
        public void AccountingStandardSetsKeepTheirBalanceSheets()
        {
            // Five sets, codes 12 to 16, run in one test and so share one database copy.
            foreach (Tuple<int, Func<Form>> set in new[]
            {
                Tuple.Create(12, (Func<Form>)(() => new frmTS_CW_KJZZ_SY())), Tuple.Create(13, (Func<Form>)(() => new frmTS_CW_KJZZ_ZQ())),
                Tuple.Create(14, (Func<Form>)(() => new frmTS_CW_KJZZ_BX())), Tuple.Create(15, (Func<Form>)(() => new frmTS_CW_KJZZ_DD())),
                Tuple.Create(16, (Func<Form>)(() => new frmTS_CW_KJZZ_DB()))
            })
            {
                Company(set.Item1);
                // Writes 90 plus the set code, for example 102 for code 12, so each set saves its
                // own figure in row 5, column 2.
                SaveAndReopen(set.Item2, "资产负债表", new[] { 5, 2, 90 + set.Item1 });
            }
        }
    }
}
