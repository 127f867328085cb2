/*
 * Tests drive the accounting-statement forms in-process: each fact sets a company on the static
 * PublicInfo.Sys_Comp, runs the form through UiRun, types into FarPoint cells and calls private
 * handlers by reflection. Each fact then asserts on three things: cell text read from a freshly
 * opened form, the messages UiRun captured, and rows read back through BLLInstance. A sheet must
 * be made active with Show before its cells are written, and each save must come before Close,
 * because the reopened form reads only what was stored. Each test instance gets its own
 * StartingDbCopy; Dispose restores the company and disposes the copy.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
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
    /// 地税申报's financial statements of categories 917-935 (part G of the return data): each form the tree picks by the
    /// company's accounting system (Sys_Comp.CW_LB) opens its sheets from the report rows and layouts, checks and saves
    /// what is typed, shows it again in a new form, and declares the set through the declare dialog to the stand-in.
    /// </summary>
    [Collection("TaxBureau")]
    public class LocalStatementsGTests : IDisposable
    {
        /// <summary>
        /// The same registration number goes into FxDjxh and G3_djxh in Company and is the key used
        /// to read the declaration back.
        /// </summary>
        private const string Djxh = "10112301000000000001";
        /// <summary>
        /// xUnit builds a new instance for each fact, so every test starts from its own database
        /// copy.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// Captured before any Company call replaces the static, so Dispose can hand the original
        /// object back to the other tests in the "TaxBureau" collection.
        /// </summary>
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public void Dispose()
        {
            // The company is a static shared across tests, so it is put back even though the
            // database copy is thrown away next.
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        /// <summary>
        /// Every field except CW_LB is fixed, so a difference in outcome between tests comes only
        /// from the cwLb passed in.
        /// </summary>
        private static void Company(int cwLb)
        {
            PublicInfo.Sys_Comp = new Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", HYDM = "6510", FxDjxh = Djxh, G3_djxh = Djxh, G3_nsrztDm = "03", CIsDefault = 1,
                FxZgswjDm = "12301000000", G3_zgswjDm = "12301000000", G3_lrrDm = "", ZGSWJG = "12301000000", OD_SB_SBFS = 1, CW_LB = cwLb, CW_YJNBZ = 1
            };
        }

        /// <summary>
        /// Looks the handler up by name among public and non-public instance methods and calls it
        /// with a null sender; withArgs false passes null EventArgs, which the tab-click handler
        /// receives. An unknown name makes GetMethod return null, and the Invoke then throws.
        /// </summary>
        private static void Click(Form form, string handler, bool withArgs = true)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, new object[] { null, withArgs ? EventArgs.Empty : null });
        }

        /// <summary>Makes the sheet of report bdh the active one as a tab click does, so that its layout and data load.</summary>
        private static SheetView Show(Form form, int bdh)
        {
            // Reads the private field by its exact name; the form type must declare a field called
            // fpSpread1.
            FpSpread spread = (FpSpread)form.GetType().GetField("fpSpread1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            // The tab-click handler runs before the sheet is switched, in the same order as a real
            // click.
            Click(form, "fpSpread1_SheetTabClick", false);
            // Every sheet's Tag is unboxed to int, so a sheet with a null or non-int Tag throws
            // here; Single also throws if zero or several sheets carry bdh.
            spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == bdh);
            // Setting ActiveSheet from code is followed by a direct call to the change handler;
            // the handler is not left to an event.
            Click(form, "fpSpread1_ActiveSheetChanged");
            return spread.ActiveSheet;
        }

        /// <summary>
        /// Show raises Load, and DoEvents then pumps the messages queued by showing the form, so
        /// its startup work has run before the test touches cells.
        /// </summary>
        private static T Open<T>() where T : Form, new()
        {
            T form = new T();
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void EnterpriseStatementsAreSavedShownAgainAndDeclaredAsTheSetTheBureauAccepts()
        {
            // 17 is the CW_LB value this test pairs with frmTS_CW_QYKJZD_MH.
            Company(17);
            // Filled inside the UI run and asserted after Run returns, so failures are reported
            // outside the form's message loop.
            string[] shown = null;
            string[] listed = null;
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                frmTS_CW_QYKJZD_MH form = Open<frmTS_CW_QYKJZD_MH>();
                SheetView zcfzb = Show(form, 9971);
                zcfzb.Cells[5, 2].Text = "1000";
                // Both columns of row 44 get the same value:
                // BalanceSheetWhoseTotalsDifferIsNotSaved shows that save refuses the sheet when
                // these totals differ.
                zcfzb.Cells[44, 2].Text = zcfzb.Cells[44, 6].Text = "1000";
                Click(form, "tsbSave_Click");
                Show(form, 9972).Cells[5, 3].Text = "300";
                Click(form, "tsbSave_Click");
                // Sheet 9973 is activated and saved with no entries; this gives the third success
                // message and its "+" mark in the declare list.
                Show(form, 9973);
                Click(form, "tsbSave_Click");
                form.Close();

                // A new instance has only the stored rows to show, so "1000" typed earlier must
                // come back formatted as "1000.00".
                form = Open<frmTS_CW_QYKJZD_MH>();
                shown = new[] { Show(form, 9971).Cells[44, 6].Text, Show(form, 9972).Cells[5, 3].Text };
                form.Close();

                // 纳税申报 of the form's own category: the set's reports, the required ones saved
                using (frmTS_SB_Declare declare = new frmTS_SB_Declare { EnumTS_SB_SZ = EnumTS_SB_SZLB.财务报表 })
                {
                    // The tax-kind combo is set before LstReport is read, so the list reflects the
                    // 财务报表 choice.
                    declare.Controls.Find("cmbShuizhong", true).OfType<ComboBox>().Single().SelectedItem = "财务报表";
                    // Each report becomes its BDH plus "+" when saved or "-" when not; the
                    // expected list shows the declaration going through with 9974 unsaved.
                    listed = declare.LstReport.Select(r => r.TS_BB_BXX.BDH + (r.IsSaved ? "+" : "-")).ToArray();
                    // The declare handler is called on a dialog that is never shown and is
                    // disposed by the using block.
                    Click(declare, "tsbDeclare_Click");
                }
            });

            Assert.Equal(new[] { "1000.00", "300.00" }, shown);
            Assert.Equal(new[] { "9971+", "9972+", "9973+", "9974-" }, listed);
            Assert.Equal(new[] { "frmOkMsg: 保存成功！", "frmOkMsg: 保存成功！", "frmOkMsg: 保存成功！", "frmOkMsg: 申报成功！" }, ui.Messages);
            // Reads the declaration by registration number, the numeric CWBB tax kind as a string,
            // and the current month string.
            DeclarationInfo declared = BLLInstance.CreateTS_SB_SBXX().GetModel(Djxh, ((int)EnumTS_SB_SZLB.CWBB).ToString(), TS_SB_Date.MonthString);
            // The stored PZZL_DM must be "9017".
            Assert.Equal("9017", declared.PZZL_DM);
        }

        [Fact]
        public void BalanceSheetWhoseTotalsDifferIsNotSaved()
        {
            Company(17);
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                frmTS_CW_QYKJZD_MH form = Open<frmTS_CW_QYKJZD_MH>();
                // Only column 2 of row 44 is typed and column 6 stays empty, so the two totals
                // differ.
                Show(form, 9971).Cells[44, 2].Text = "5";
                Click(form, "tsbSave_Click");
                form.Close();
            });
            // The only message is the warning, with no success message, so the save stopped at the
            // check.
            Assert.Equal(new[] { "frmWarnMsg: 资产负债表： 32行数据不等于65行数据" }, ui.Messages);
            // Nothing is stored for sheet 9971 in this month.
            Assert.Null(BLLInstance.CreateTS_BB_BSY().GetModel(Djxh, 9971, TS_SB_Date.MonthString));
        }

        [Fact]
        public void PublicInstitutionStatementsSaveTheirBalanceSheetAndTheYearlyAuditReport()
        {
            Company(21);
            string[] shown = null;
            // the audit report is a report the form offers by choice (选择报表); its five entries are required
            UiRun ui = new UiRun
            {
                OnOtherForm = f =>
                {
                    // UiRun passes every other form opened during the run; only the
                    // report-selection dialog is handled, so any other form is left alone.
                    if (!(f is frmTS_BB_SelEx)) return;
                    ((frmTS_BB_SelEx)f).pubXMLFileInfoLst.Single(x => x.TS_BB_BXX.BDH == 99024).IsVisible = true;
                    Click(f, "tsbSave_Click");
                }
            };
            ui.Run(() =>
            {
                frmTS_CW_KJZZ_MJFYL form = Open<frmTS_CW_KJZZ_MJFYL>();
                Show(form, 99021).Cells[6, 3].Text = "88";
                Click(form, "tsbSave_Click");
                // The selection dialog opens here and is answered by OnOtherForm before the next
                // line looks for sheet 99024.
                Click(form, "tsbSelect_Click");
                SheetView sjbg = Show(form, 99024);
                // Saving the audit sheet empty yields the second message, a warning that its
                // entries may not be empty.
                Click(form, "tsbSave_Click");
                sjbg.Cells[3, 1].Text = "无保留意见";
                sjbg.Cells[3, 3].Text = "示例会计师事务所";
                sjbg.Cells[4, 1].Text = "示审字第1号";
                sjbg.Cells[4, 3].Text = "李四";
                sjbg.Cells[5, 0].Text = "审计报告全文";
                // With the five cells filled the same save succeeds, giving the third message.
                Click(form, "tsbSave_Click");
                form.Close();

                form = Open<frmTS_CW_KJZZ_MJFYL>();
                // Show on the reopened form finds sheet 99024 without another selection, so the
                // choice was stored along with the data.
                shown = new[] { Show(form, 99021).Cells[6, 3].Text, Show(form, 99024).Cells[3, 3].Text };
                form.Close();
            });
            Assert.Equal(new[] { "88.00", "示例会计师事务所" }, shown);
            Assert.Equal(new[] { "frmOkMsg: 保存成功！", "frmWarnMsg: 会计报告审计报告： 审计情况及意见不允许为空！", "frmOkMsg: 保存成功！" }, ui.Messages);
        }

        [Fact]
        public void EachSmallInstitutionSetSavesItsBalanceSheetUnderItsOwnNumber()
        {
            // Each tuple holds a CW_LB value, the bdh of the sheet to fill, and a factory for the
            // matching form.
            var sets = new[]
            {
                Tuple.Create<int, int, Func<Form>>(27, 99081, () => new frmTS_CW_SYDWKJZD_WH()),
                Tuple.Create<int, int, Func<Form>>(28, 99091, () => new frmTS_CW_SYDWKJZD_GB()),
                Tuple.Create<int, int, Func<Form>>(29, 99101, () => new frmTS_CW_SYDWKJZD_TY()),
                Tuple.Create<int, int, Func<Form>>(30, 99111, () => new frmTS_CW_SYDWKJZD_WW()),
                Tuple.Create<int, int, Func<Form>>(31, 99121, () => new frmTS_CW_SYDWKJZD_RKJH()),
                Tuple.Create<int, int, Func<Form>>(32, 99131, () => new frmTS_CW_KJZD_NCJT()),
            };
            // All six sets run in one test on one database copy, with the company replaced for
            // each set.
            foreach (var set in sets)
            {
                Company(set.Item1);
                string shown = null;
                UiRun ui = new UiRun();
                ui.Run(() =>
                {
                    // Pass 0 types and saves on one form; pass 1 reads from a new one.
                    for (int pass = 0; pass < 2; pass++)
                    {
                        // The factory returns a plain Form, so the generic Open cannot be used and
                        // its Show-and-DoEvents steps are repeated here.
                        Form form = set.Item3();
                        form.Show();
                        Application.DoEvents();
                        SheetView sheet = Show(form, set.Item2);
                        if (pass == 0)
                        {
                            sheet.Cells[5, 7].Text = "64";
                            Click(form, "tsbSave_Click");
                        }
                        else shown = sheet.Cells[5, 7].Text;
                        form.Close();
                    }
                });
                // The failure message carries the bdh, the text read and every captured message,
                // so a failure names the set that broke.
                Assert.True(shown == "64.00", set.Item2 + ": " + shown + " | " + string.Join(" | ", ui.Messages));
            }
        }

        [Fact]
        public void SurveyingInstitutionNetAssetChangesKeepTheirCents()
        {
            Company(26);
            UiRun ui = new UiRun
            {
                OnOtherForm = f =>
                {
                    if (!(f is frmTS_BB_SelEx)) return;
                    ((frmTS_BB_SelEx)f).pubXMLFileInfoLst.Single(x => x.TS_BB_BXX.BDH == 99074).IsVisible = true;
                    Click(f, "tsbSave_Click");
                }
            };
            ui.Run(() =>
            {
                frmTS_CW_SYDWKJZD_CH form = Open<frmTS_CW_SYDWKJZD_CH>();
                // The selection must run before Show, because sheet 99074 exists only after the
                // dialog has made it visible.
                Click(form, "tsbSelect_Click");
                // Typed with cents so the stored value can be checked for exactness.
                Show(form, 99074).Cells[6, 3].Text = "12.34";
                Click(form, "tsbSave_Click");
                form.Close();
            });
            Assert.Equal(new[] { "frmOkMsg: 保存成功！" }, ui.Messages);
            // "1=1" returns every row; exactly one must have LC 1, and its GDJJ must equal 12.34m
            // exactly, not a rounded value.
            Assert.Equal(12.34m, BLLInstance.CreateTS_CW_SYDWKJZD_CH_Jzcbdb().GetModelList("1=1").Single(r => r.LC == 1).GDJJ);
        }

        [Fact]
        public void FinancialEnterpriseSchedulesStoredInOrderComeBackToTheirRows()
        {
            Company(33);
            string[] shown = null;
            UiRun ui = new UiRun
            {
                OnOtherForm = f =>
                {
                    if (!(f is frmTS_BB_SelEx)) return;
                    ((frmTS_BB_SelEx)f).pubXMLFileInfoLst.Single(x => x.TS_BB_BXX.BDH == 99145).IsVisible = true;
                    Click(f, "tsbSave_Click");
                }
            };
            ui.Run(() =>
            {
                frmTS_CW_JRQYKJ_ZCGL form = Open<frmTS_CW_JRQYKJ_ZCGL>();
                Click(form, "tsbSelect_Click");
                SheetView sheet = Show(form, 99145);
                // The two cells are far apart in rows and columns, so a shift in where rows are
                // stored would show in both.
                sheet.Cells[4, 2].Text = "11";
                sheet.Cells[20, 5].Text = "22";
                Click(form, "tsbSave_Click");
                form.Close();
                form = Open<frmTS_CW_JRQYKJ_ZCGL>();
                sheet = Show(form, 99145);
                shown = new[] { sheet.Cells[4, 2].Text, sheet.Cells[20, 5].Text };
                form.Close();
            });
            Assert.Equal(new[] { "11.00", "22.00" }, shown);
        }

        [Fact]
        public void HospitalResearchLedgerKeepsItsHeadingsWhenItsFormColumnIsClicked()
        {
            Company(24);
            string shown = null;
            UiRun ui = new UiRun
            {
                OnOtherForm = f =>
                {
                    if (!(f is frmTS_BB_SelEx)) return;
                    ((frmTS_BB_SelEx)f).pubXMLFileInfoLst.Single(x => x.TS_BB_BXX.BDH == 99059).IsVisible = true;
                    Click(f, "tsbSave_Click");
                }
            };
            ui.Run(() =>
            {
                frmTS_CW_KJZD_YY form = Open<frmTS_CW_KJZD_YY>();
                Click(form, "tsbSelect_Click");
                SheetView sheet = Show(form, 99059);
                // BindingFlags.NonPublic lets Activator reach a non-public constructor; the values
                // are passed by position.
                CellClickEventArgs click = (CellClickEventArgs)Activator.CreateInstance(typeof(CellClickEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null,
                    new object[] { null, 7, 3, 0, 0, MouseButtons.Left, false, false }, null);
                form.GetType().GetMethod("fpSpread1_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, click });
                // Column 6 of the clicked row must still hold its heading text after the click
                // handler runs.
                shown = sheet.Cells[7, 6].Text;
                form.Close();
            });
            Assert.Equal("委托方与受托方是否存在关联关系", shown);
        }

        [Fact]
        public void TransportDetailKeepsTheItemTypePickedFromItsList()
        {
            Company(19);
            string shown = null;
            UiRun ui = new UiRun
            {
                OnOtherForm = f =>
                {
                    // btnOK_Click is looked up on frmTS_BB_ComLst_Only and invoked on f, so this
                    // works only when the list dialog is an instance of that type; afterwards
                    // control falls through to the selection check, which returns.
                    if (f is frmTS_BB_ComLstset)
                        typeof(Pelbevio.eTax.Common.Utility.frmTS_BB_ComLst_Only).GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
                    if (!(f is frmTS_BB_SelEx)) return;
                    ((frmTS_BB_SelEx)f).pubXMLFileInfoLst.Single(x => x.TS_BB_BXX.BDH == 9995).IsVisible = true;
                    Click(f, "tsbSave_Click");
                }
            };
            ui.Run(() =>
            {
                frmTS_CW_HYKJZD_YS form = Open<frmTS_CW_HYKJZD_YS>();
                Click(form, "tsbSelect_Click");
                SheetView sheet = Show(form, 9995);
                // Clicking column 0 of row 3 opens the item list that OnOtherForm confirms.
                CellClickEventArgs click = (CellClickEventArgs)Activator.CreateInstance(typeof(CellClickEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null,
                    new object[] { null, 3, 0, 0, 0, MouseButtons.Left, false, false }, null);
                form.GetType().GetMethod("fpSpread1_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, click });
                // Column 1 is typed after the list choice; the assertions show that column 0 keeps
                // the item type from the list.
                sheet.Cells[3, 1].Text = "客运";
                Click(form, "tsbSave_Click");
                form.Close();
                form = Open<frmTS_CW_HYKJZD_YS>();
                shown = Show(form, 9995).Cells[3, 0].Text;
                form.Close();
            });
            Assert.Equal("运输", shown);
            // Exactly one detail row is stored, and its XMLX holds the code of the chosen list
            // item.
            Assert.Equal("XLA060001", BLLInstance.CreateTS_CW_HYKJZD_YS_Zyywszmxb().GetModelList("1=1").Single().XMLX);
        }
    }
}
