/*
 * Drives the local tax return forms end to end through reflection. Each test seeds the month's due
 * records or selected-sheet rows, opens a form inside UiRun and fills spreadsheet cells. It then
 * calls the form's private click and change handlers directly and checks the cells read back, the
 * message texts UiRun gathered and the declaration records stored. Call and Spread are the shared
 * reflection helpers, and Due writes the seed rows most tests start from. PublicInfo.Sys_Comp is
 * shared state: the constructor replaces it and Dispose puts it back. Tests that save and then
 * reopen use two separate forms, so the second pass reads what the first pass stored.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.Remote;
using Xunit;

namespace Pelbevio.eTax.Tests.TaxService
{
    /// <summary>
    /// Local taxes B (return data part I): the returns 地税申报 opens for the month's 应申报 records the extraction stores,
    /// their report rows and layouts, and the declare dialog that sends a saved return to the stand-in bureau.
    /// </summary>
    [Collection("TaxBureau")]
    public class LocalTaxesPartITests : IDisposable
    {
        /// <summary>
        /// One registration number serves as the company's FxDjxh and G3_djxh and as the DJXH of
        /// every row the tests seed, so the seeded rows and the company agree on it.
        /// </summary>
        private const string Djxh = "10112301000000000001";
        /// <summary>
        /// xUnit builds a new instance of this class for every test, so each test gets its own
        /// StartingDbCopy, which Dispose releases.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the company that
        /// was current before the constructor swaps in the test company.
        /// </summary>
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public LocalTaxesPartITests()
        {
            // The test company carries the bureau server's NSRSBH and the same HYDM that Due
            // writes as HY_DM; tests that need more company fields set them on PublicInfo.Sys_Comp
            // afterwards.
            PublicInfo.Sys_Comp = new Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", HYDM = "1512", FxDjxh = Djxh, G3_djxh = Djxh, G3_nsrztDm = "03",
                FxZgswjDm = "12301020000", G3_zgswjDm = "12301020000", G3_lrrDm = "", ZGSWJG = "12301020000", OD_SB_SBFS = 1
            };
        }

        /// <summary>
        /// Restores the shared company first and then disposes the database copy, so the next test
        /// starts from the state that was current before this one.
        /// </summary>
        public void Dispose()
        {
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        /// <summary>
        /// Invokes a non-public instance event handler by name with a null sender and
        /// EventArgs.Empty, as a toolbar click would reach it; a wrong, public or static name makes
        /// GetMethod return null and the Invoke then throws NullReferenceException, failing the
        /// test.
        /// </summary>
        private static void Call(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Reads the form's fpSpread1 field whether it is public or not; the cast throws if the
        /// field holds something other than an FpSpread.
        /// </summary>
        private static FpSpread Spread(Form form)
        {
            return (FpSpread)form.GetType().GetField("fpSpread1", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>the month's 应申报 record and the registration (its industry) of a local levy item, as the base-data extraction stores them</summary>
        private static void Due(string zsxm, string zspm, string yzpzzl)
        {
            // The registration row's HY_DM matches the HYDM the constructor gives the test
            // company.
            DbHelperSQL.ExecuteSql("INSERT INTO TS_SFZRDXXB (DJXH, ZSXM_DM, ZSPM_DM, ZSDLFS_DM, YXBZ, HY_DM) VALUES ('" + Djxh + "', '" + zsxm + "', '" + zspm + "', '0', 'Y', '1512')");
            // The due record takes the current year and the two-digit current month (March gives
            // "03"), while its tax period start, end and deadline are fixed strings; the tobacco
            // and environmental tests later look up records by that fixed period.
            DbHelperSQL.ExecuteSql("INSERT INTO TS_YSBXX (DJXH, NSRSBH, ZSXM_DM, ZSPM_DM, NSQXDM, ZSDLFSDM, ND, YF, YZPZZLDM, SKSSQQ, SKSSQZ, SBQX) VALUES ('" + Djxh + "', '"
                + TaxBureauServer.Nsrsbh + "', '" + zsxm + "', '" + zspm + "', '06', '0', '" + DateTime.Now.Year + "', '" + DateTime.Now.Month.ToString("00") + "', '" + yzpzzl + "', '20261101', '20261130', '2026-12-15')");
        }

        [Fact]
        public void TobaccoReturnSavesItsPurchasesShowsThemAgainAndIsDeclaredThroughTheDeclareDialog()
        {
            Due("10120", "101200100", "BDA0610088");
            // The callback acts only on the declare dialog; any other form it is handed is left
            // alone.
            UiRun ui = new UiRun
            {
                // the declare dialog the form's 申报 opens: its own 申报, then closed (posted, so that the boxes it shows are answered)
                OnOtherForm = f => { if (f is frmTS_SB_Declare) ResourceTaxReliefTests.DeclareWhenListed(f, () => { }); }
            };
            // Set on the second pass and asserted only after Run returns, so all assertions sit
            // outside the UI run.
            string shown = null;
            ui.Run(() =>
            {
                // Pass 0 fills and saves; pass 1 opens a new form, so the value it reads comes
                // from what was saved and not from cells left in the first form.
                for (int pass = 0; pass < 2; pass++)
                {
                    using (frmTS_YANYS form = new frmTS_YANYS())
                    {
                        form.Show();
                        Application.DoEvents();
                        // Single needs exactly one sheet with this Tag, and every sheet's Tag is
                        // unboxed as an int, so a sheet with no Tag or a non-int Tag throws before
                        // any match is returned.
                        SheetView sheet = Spread(form).Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 22001001);
                        if (pass == 0)
                        {
                            // Both entries go in row 6: column 0 gets the amount that pass 1 reads
                            // back, column 2 a second entry.
                            sheet.Cells[6, 0].Text = "10000";
                            sheet.Cells[6, 2].Text = "20";
                            // The save handler runs directly; its success text is checked
                            // afterwards among UiRun's messages.
                            Call(form, "tsbSave_Click");
                        }
                        else
                        {
                            // Read before the declare handler runs, so it reflects the reopened
                            // form as loaded.
                            shown = sheet.Cells[6, 0].Text;
                            Call(form, "tsbDeclare_Click");
                        }
                        form.Close();
                    }
                }
            });
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            // The amount typed as "10000" comes back as "10000.00", with two decimal places after
            // the save and reload.
            Assert.Equal("10000.00", shown);
            Assert.Contains(ui.Messages, m => m.StartsWith("frmOkMsg: 申报成功"));
            // Exactly one declaration record exists for the fixed period of the due record,
            // although the return went through both a save and a declare.
            Assert.Single(BLLInstance.CreateTS_SB_SBXX().GetModelList("SSSQ='20261101-20261130'"));
        }

        [Fact]
        public void EntrustedCollectionReportOpensWithItsLayoutsSheets()
        {
            // No due record is seeded; the test checks only the sheets and labels the form shows
            // on opening.
            UiRun ui = new UiRun();
            string[] labels = null;
            ui.Run(() =>
            {
                using (frmTS_WTDZSK form = new frmTS_WTDZSK())
                {
                    form.Show();
                    Application.DoEvents();
                    FpSpread spread = Spread(form);
                    // Both sheets must appear, by name and in this order.
                    Assert.Equal(new[] { "报告表", "明细报告表" }, spread.Sheets.Cast<SheetView>().Select(s => s.SheetName).ToArray());
                    SheetView report = spread.ActiveSheet;
                    // Row 2 holds the first label; the total row is found seven rows from the end,
                    // so on a sheet of 30 rows it is row 23.
                    labels = new[] { report.Cells[2, 0].Text, report.Cells[report.RowCount - 7, 0].Text };
                    form.Close();
                }
            });
            Assert.Equal(new[] { "代征人纳税人识别号", "合计" }, labels);
        }

        [Fact]
        public void VehicleTaxReturnTakesTheVehiclesFromTheBureauSavesThemAndIsDeclared()
        {
            Due("10114", "101140101", "BDA0610750");
            // More company fields are filled before the form runs; the constructor left them at
            // their defaults.
            Sys_Comp comp = PublicInfo.Sys_Comp;
            comp.DHHM = comp.G3_scjydlxdh = "0451-00000000";
            comp.G3_fddbrxm = "张三";
            comp.G3_Zcdz = "哈尔滨市道里区示例路1号";
            comp.G3_fddbrsfzjhm = "230102198001010011";
            comp.G3_djzclxDm = "";
            comp.G3_fddbrsfzjlxDm = "201";
            UiRun ui = new UiRun
            {
                OnOtherForm = f => { if (f is frmTS_SB_Declare) ResourceTaxReliefTests.DeclareWhenListed(f, () => { }); }
            };
            // Holds both vehicles' identifiers, the first vehicle's amount and the count cell,
            // read on the second pass.
            string[] shown = null;
            ui.Run(() =>
            {
                for (int pass = 0; pass < 2; pass++)
                {
                    using (frmTS_CCS form = new frmTS_CCS())
                    {
                        form.Show();
                        Application.DoEvents();
                        SheetView sheet = Spread(form).Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 21401001);
                        if (pass == 0)
                        {
                            // 提取 pressed three times counts the bureau's two vehicles once
                            for (int n = 0; n < 3; n++)
                                Call(form, "tsbExtract_Click");
                            // Saves after the repeated extraction, so what is stored is the pair
                            // counted once.
                            Call(form, "tsbSave_Click");
                        }
                        else
                        {
                            // Rows 8 and 9 of column 2 carry the two vehicle identifiers, row 8 of
                            // column 8 the first vehicle's amount, and the cell six rows from the
                            // end in column 3 the count, which must read 2 after three extractions
                            // rather than 6.
                            shown = new[] { sheet.Cells[8, 2].Text, sheet.Cells[9, 2].Text, sheet.Cells[8, 8].Text, sheet.Cells[sheet.RowCount - 6, 3].Text };
                            Call(form, "tsbDeclare_Click");
                        }
                        form.Close();
                    }
                }
            });
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            Assert.Equal(new[] { "LSVAA4182E2000001", "LGBH52E02E0000002", "480.00", "2" }, shown);
            Assert.Contains(ui.Messages, m => m.StartsWith("frmOkMsg: 申报成功"));
        }

        [Fact]
        public void IncomeTaxPrepaymentIsDeclaredForTheQuarterItWasSavedUnder()
        {
            Due("10104", "101040001", "BDA0611033");
            // The A category is set on the company before the prepayment form opens.
            PublicInfo.Sys_Comp.QYSDSYJLB = "A";
            UiRun ui = new UiRun
            {
                OnOtherForm = f => { if (f is frmTS_SB_Declare) ResourceTaxReliefTests.DeclareWhenListed(f, () => { }); }
            };
            ui.Run(() =>
            {
                for (int pass = 0; pass < 2; pass++)
                {
                    // Built for quarterly declaration; pass 0 only saves and pass 1, in a new
                    // form, only declares, with no cell edits in either.
                    using (frmTS_SD_A_YJ form = new frmTS_SD_A_YJ(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumMonthSeasonYear.SeasonDeclare))
                    {
                        form.Show();
                        Application.DoEvents();
                        Call(form, pass == 0 ? "tsbSave_Click" : "tsbDeclare_Click");
                        form.Close();
                    }
                }
            });
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            Assert.Contains(ui.Messages, m => m.StartsWith("frmOkMsg: 申报成功"));
            // The single declaration record is keyed by TS_SB_Date.SeasonString, the quarter
            // string the form saved under.
            Assert.Single(BLLInstance.CreateTS_SB_SBXX().GetModelList("SSSQ='" + Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.SeasonString + "'"));
        }

        [Fact]
        public void IncomeTaxPrepaymentOpensWithoutADeadlineRowAndIsNotCalledOverdue()
        {
            // no 应申报 record this month: the form opens and asks nothing about a deadline it does not know
            UiRun ui = new UiRun();
            // No due record and no callbacks: only the messages shown while the form opens and
            // closes are checked.
            ui.Run(() =>
            {
                using (frmTS_SD_A_YJ form = new frmTS_SD_A_YJ(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumMonthSeasonYear.SeasonDeclare))
                {
                    form.Show();
                    Application.DoEvents();
                    form.Close();
                }
            });
            Assert.Contains("frmInfoMsg: 请确认填报数据为本年累计金额", ui.Messages);
            // Any message containing the overdue wording fails the test, whichever form raised it.
            Assert.DoesNotContain(ui.Messages, m => m.Contains("已逾期"));
        }

        [Fact]
        public void IncomeTaxBPrepaymentOpensWithTheSheetOfItsPeriodsEdition()
        {
            // 580 (2015) for a period ended before June 2018, 582 (2018) for the 2018 year: one sheet whatever the date today
            string month = Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.MonthString, year = Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.YearString;
            var shown = new System.Collections.Generic.List<int[]>();
            try
            {
                // The static strings are changed before either form is built, because the forms
                // are created inside Run after this.
                Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.MonthString = "2018-3";
                Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.YearString = "2018";
                new UiRun().Run(() =>
                {
                    // Each period gets its own form, with MonthSeasonYear set in the initializer
                    // before the load method runs.
                    foreach (var period in new[] { Pelbevio.eTax.OnlineDeclare.ClassLib.EnumMonthSeasonYear.Month, Pelbevio.eTax.OnlineDeclare.ClassLib.EnumMonthSeasonYear.Year })
                        using (frmTS_SD_B_YJN form = new frmTS_SD_B_YJN { MonthSeasonYear = period })
                        {
                            // The form is never shown; its private load method is called by itself
                            // and the result is read from the non-public pubXMLFileLst field as
                            // BDH numbers.
                            form.GetType().GetMethod("LoadTS_XMLFileInfo", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                            shown.Add(((System.Collections.Generic.IList<Pelbevio.eTax.TaxService.ClassLib.TS_XMLFileInfoEx>)form.GetType()
                                .GetField("pubXMLFileLst", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Select(f => f.TS_BB_BXX.BDH).ToArray());
                        }
                });
            }
            finally
            {
                Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.MonthString = month;
                Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.YearString = year;
            }
            // The month form must list only 580 and the year form only 582, one sheet each.
            Assert.Equal(new[] { new[] { 580 }, new[] { 582 } }, shown);
        }

        [Fact]
        public void FilingListLeavesOutALocalIncomeTaxRecordOfNeitherTheMonthNorTheQuarter()
        {
            // Both records get the current month's start and end as QSSQ and ZZSQ.
            DateTime q = DateTime.Parse(OD_SB_Date.MonthStartString), z = DateTime.Parse(OD_SB_Date.MonthEndString);
            // One record is keyed by the month string and one by the year string; both carry the
            // same month bounds, so only SSSQ tells them apart.
            foreach (string sssq in new[] { OD_SB_Date.MonthString, OD_SB_Date.YearString })
                BLLInstance.CreateTS_SB_SBXX().Add(new DeclarationInfo { NSRSBH = TaxBureauServer.Nsrsbh, DJXH = Djxh, ZSXM_DM = "10104", PZZL_DM = "BDA0611033",
                    QSSQ = q, ZZSQ = z, SSSQ = sssq, SBRQ = DateTime.Now, LRRQ = DateTime.Now, CLTIMESTAMP = DateTime.Now });
            // The month's filing list must hold exactly one entry, the monthly A item, so the
            // record keyed by the year string is left out.
            Assert.Equal(new[] { "企业所得税月度(A类)" }, new dishuiQC().ZHCS_LoadQC_DS(OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString).Select(f => f.YzpzzlMc));
        }

        [Fact]
        public void EnvironmentalTaxReturnTakesItsSourceFromTheCollectionSentToTheBureauAndIsDeclared()
        {
            Due("10121", "101211101", "BDA0610980");
            Sys_Comp comp = PublicInfo.Sys_Comp;
            comp.FxZgswjMc = "示例税务分局";
            comp.G3_zgswskfjDm = "12301020000";
            comp.G3_jdxzDm = "230102001";
            comp.G3_scjydzxzqhszDm = "230102";
            comp.G3_sjgsdq = "12301000000";
            // Selects the schedule sheet with Tag 10121001 for the due record's fixed period; the
            // return form later looks up that same Tag.
            BLLInstance.CreateTS_BB_BXXSel().Add(new TS_BB_BXXSel { NSRSBH = TaxBureauServer.Nsrsbh, UISZDM = 101211, BDH = 10121001, SSSQ = "20261101-20261130" });
            UiRun ui = new UiRun();
            string[] row = null;
            ui.Run(() =>
            {
                using (frmTS_HBS_CJB form = new frmTS_HBS_CJB())
                {
                    // 采集 shows the bureau's source; its outlet renamed is sent back
                    form.Show();
                    Application.DoEvents();
                    // Row 5, column 9 holds the outlet name; the renamed outlet must later show up
                    // in column 1 of the extracted return row.
                    Spread(form).ActiveSheet.Cells[5, 9].Text = "一号锅炉排放口";
                    Call(form, "tsbSave_Click");
                    form.Close();
                }
                using (frmTS_HBS_SBB form = new frmTS_HBS_SBB())
                {
                    form.Show();
                    Application.DoEvents();
                    FpSpread spread = Spread(form);
                    // Fetched once because it is invoked after each of the two typed cells.
                    MethodInfo change = form.GetType().GetMethod("fpSpread1_Change", BindingFlags.Instance | BindingFlags.NonPublic);
                    // the 大气污染物 schedule: a month, then its 税源编号 cell, whose list holds the sources of the 采集
                    spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 10121001);
                    // The private bIsClickSheet flag is set to true before the sheet-change
                    // handler is invoked for a switch made in code.
                    form.GetType().GetField("bIsClickSheet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
                    Call(form, "fpSpread1_ActiveSheetChanged");
                    SheetView sheet = spread.ActiveSheet;
                    // Column 0 of row 7 takes the month "11".
                    sheet.Cells[7, 0].Text = "11";
                    // The list dialog is answered by a posted call of its base class's
                    // btnOK_Click; BeginInvoke queues the call on the UI thread, so it runs once
                    // the dialog is pumping messages.
                    ui.OnOtherForm = f => { if (f is frmTS_HBS_ComLst_dqs) f.BeginInvoke(new Action(() => f.GetType().BaseType.GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty }))); };
                    // CellClickEventArgs is built through its non-public constructor for row 7,
                    // column 1 and a left click; the callback set just before handles the list
                    // dialog this click brings up.
                    form.GetType().GetMethod("fpSpread1_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null,
                        Activator.CreateInstance(typeof(CellClickEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { null, 7, 1, 0, 0, MouseButtons.Left, false, false }, null) });
                    sheet.Cells[7, 6].Text = "100000";
                    // Each value set from code is followed by an explicit call of the change
                    // handler with that cell's row and column, so the form's own change handling
                    // runs for that cell.
                    change.Invoke(form, new object[] { null, new ChangeEventArgs(null, 7, 6) });
                    sheet.Cells[7, 7].Text = "200";
                    change.Invoke(form, new object[] { null, new ChangeEventArgs(null, 7, 7) });
                    // Saves the schedule before switching sheets, so the return's extraction below
                    // has saved schedule data to take.
                    Call(form, "tsbSave_Click");
                    // the return: 提取 takes the schedule's pollution equivalents and the unit tax, the tax is typed in
                    spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 10121000);
                    Call(form, "fpSpread1_ActiveSheetChanged");
                    sheet = spread.ActiveSheet;
                    Call(form, "tsbExtract_Click");
                    // Columns 0 to 6 of row 6 are read right after extraction and before the tax
                    // is typed.
                    row = Enumerable.Range(0, 7).Select(c => sheet.Cells[6, c].Text).ToArray();
                    // Columns 8 and 12 take the same tax, 252631.58, which is the extracted
                    // 210526.32 equivalents times the 1.20 unit tax, 252631.584, rounded to two
                    // places.
                    sheet.Cells[6, 8].Text = sheet.Cells[6, 12].Text = "252631.58";
                    Call(form, "tsbSave_Click");
                    // the declare dialog, once its Shown has chosen the tax kind
                    ui.OnOtherForm = f =>
                    {
                        if (!(f is frmTS_SB_Declare)) return;
                        // A Windows Forms timer waits 300 ms on the UI thread and stops on its
                        // first tick, so the dialog's declare handler runs once and the dialog
                        // closes straight after.
                        Timer t = new Timer { Interval = 300 };
                        t.Tick += (o, a) => { t.Stop(); Call(f, "tsbDeclare_Click"); f.Close(); };
                        t.Start();
                    };
                    Call(form, "tsbDeclare_Click");
                    form.Close();
                }
            });
            // The extracted row holds the source number, the renamed outlet, the pollutant, two
            // empty columns, the equivalents and the unit tax.
            Assert.Equal(new[] { "HBSY230102000001", "一号锅炉排放口", "二氧化硫", "", "", "210526.32", "1.20" }, row);
            Assert.Contains("frmOkMsg: 保存成功！请点击“申报”按钮进行申报。", ui.Messages);
            Assert.Contains("frmOkMsg: 申报成功！(请进入申报管理--申报划款模块进行扣款)", ui.Messages);
            // the bureau's answer names the tax of the return's lines the declaration carried
            Assert.Equal(252631.58m, BLLInstance.CreateTS_SB_SBXX().GetModelList("PZZL_DM='10121'").Single().YBTSE);
        }

        [Fact]
        public void EnvironmentalCollectionListsTheChoicesOfTheBureausOutletAndTheReturnOpensForTheQuarter()
        {
            // Only the fields this collection and return need are added to the company.
            Sys_Comp comp = PublicInfo.Sys_Comp;
            comp.FxZgswjMc = "示例税务分局";
            comp.G3_zgswskfjDm = "12301020000";
            string[] lists = null;
            string period = null;
            new UiRun().Run(() =>
            {
                using (frmTS_HBS_CJB form = new frmTS_HBS_CJB())
                {
                    // 基础信息: the bureau's own outlet, its 排放口大类 the code A
                    form.Show();
                    Application.DoEvents();
                    SheetView sheet = Spread(form).ActiveSheet;
                    // Row 5, columns 15 and 18, are clicked in turn; after each click the cell's
                    // combo items are read, prefixed by the text in column 4.
                    lists = new[] { 15, 18 }.Select(c =>
                    {
                        form.GetType().GetMethod("fpSpread1_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null,
                            Activator.CreateInstance(typeof(CellClickEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { null, 5, c, 0, 0, MouseButtons.Left, false, false }, null) });
                        // If the clicked cell's type is not a combo box, the cast throws.
                        return sheet.Cells[5, 4].Text + ": " + string.Join(",", ((FarPoint.Win.Spread.CellType.ComboBoxCellType)sheet.Cells[5, c].CellType).Items);
                    }).ToArray();
                    form.Close();
                }
                // no 应申报 record this month: the A return opens for the quarter it saves under
                using (frmTS_HBS_SBB form = new frmTS_HBS_SBB())
                {
                    form.Show();
                    Application.DoEvents();
                    // Row 1, column 1 of the return sheet holds the period text.
                    period = Spread(form).Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 10121000).Cells[1, 1].Text;
                    form.Close();
                }
            });
            Assert.Equal(new[] { "A: 有组织排放,无组织排放", "A: 主要排放口,一般排放口" }, lists);
            // The expected text is the quarter's start and end, each formatted with the Chinese
            // year, month and day characters, joined by " 至 ".
            Assert.Equal(DateTime.Parse(Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.SeasonStartString).ToString("yyyy年MM月dd日") + " 至 "
                + DateTime.Parse(Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.SeasonEndString).ToString("yyyy年MM月dd日"), period);
        }

        [Fact]
        public void EnvironmentalNoiseScheduleBandsAnExceedanceOfHalfDecibels()
        {
            // Selects the noise schedule for the current quarter, so the Single lookup below finds
            // that sheet.
            BLLInstance.CreateTS_BB_BXXSel().Add(new TS_BB_BXXSel { NSRSBH = TaxBureauServer.Nsrsbh, UISZDM = 101211, BDH = 10121004, SSSQ = Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.SeasonString });
            string band = null;
            new UiRun().Run(() =>
            {
                using (frmTS_HBS_SBB form = new frmTS_HBS_SBB())
                {
                    form.Show();
                    Application.DoEvents();
                    FpSpread spread = Spread(form);
                    spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 10121004);
                    form.GetType().GetField("bIsClickSheet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
                    Call(form, "fpSpread1_ActiveSheetChanged");
                    // 噪声: 63.5 dB against a limit of 60 is 3.5 dB over, in the 1-3 band
                    SheetView sheet = spread.ActiveSheet;
                    // The limit goes into column 5 before the measured value goes into column 4,
                    // and the change handler is raised for column 4 only, so the limit is already
                    // in place when it runs.
                    sheet.Cells[6, 5].Text = "60";
                    sheet.Cells[6, 4].Text = "63.5";
                    form.GetType().GetMethod("fpSpread1_Change", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, new ChangeEventArgs(null, 6, 4) });
                    // The band's text and its Tag are read together from column 7.
                    band = sheet.Cells[6, 7].Text + " " + sheet.Cells[6, 7].Tag;
                    form.Close();
                }
            });
            // Both the band wording and the code held in the Tag are checked.
            Assert.Equal("超标1-3分贝 101214101", band);
        }

        [Fact]
        public void EnvironmentalReductionOfAnItemTheCodeListGivesNoEquivalentForIsBandedWithoutAnAmount()
        {
            BLLInstance.CreateTS_BB_BXXSel().Add(new TS_BB_BXXSel { NSRSBH = TaxBureauServer.Nsrsbh, UISZDM = 101211, BDH = 10121001, SSSQ = Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.SeasonString });
            string reduction = null;
            new UiRun().Run(() =>
            {
                using (frmTS_HBS_SBB form = new frmTS_HBS_SBB())
                {
                    form.Show();
                    Application.DoEvents();
                    FpSpread spread = Spread(form);
                    spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 10121001);
                    form.GetType().GetField("bIsClickSheet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
                    Call(form, "fpSpread1_ActiveSheetChanged");
                    // 煤矸石, whose first entry in the code list has no 当量值: 60 measured against a standard of 100 is in the 30% band
                    SheetView sheet = spread.ActiveSheet;
                    // Column 3's Tag selects the item by code and column 5's Tag carries "1";
                    // neither is shown as text.
                    sheet.Cells[7, 3].Tag = "101213001";
                    sheet.Cells[7, 5].Tag = "1";
                    sheet.Cells[7, 6].Text = "60";
                    sheet.Cells[7, 12].Text = "100";
                    sheet.Cells[7, 13].Text = "200";
                    // The private method takes the row index alone and works from that row's
                    // cells.
                    form.GetType().GetMethod("Chang_jm_se_dm_bak", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { 7 });
                    // Reads column 15's Tag and column 16's text; with no equivalent in the code
                    // list the amount must come back as "0".
                    reduction = sheet.Cells[7, 15].Tag + " " + sheet.Cells[7, 16].Text;
                    form.Close();
                }
            });
            Assert.Equal("0016064006 0", reduction);
        }

        [Fact]
        public void EnvironmentalSchedulesOfAMonthsReturnOfferTheSameMonthsOneAfterAnother()
        {
            Due("10121", "101211101", "BDA0610980");
            // Both schedules are selected for the due record's fixed period.
            foreach (int bdh in new[] { 10121003, 10121004 })
                BLLInstance.CreateTS_BB_BXXSel().Add(new TS_BB_BXXSel { NSRSBH = TaxBureauServer.Nsrsbh, UISZDM = 101211, BDH = bdh, SSSQ = "20261101-20261130" });
            string[] months = null;
            new UiRun().Run(() =>
            {
                using (frmTS_HBS_SBB form = new frmTS_HBS_SBB())
                {
                    form.Show();
                    Application.DoEvents();
                    FpSpread spread = Spread(form);
                    // 噪声, then 固体废物: each sheet's 月份 list, opened one after the other
                    months = new[] { 10121004, 10121003 }.Select(bdh =>
                    {
                        spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == bdh);
                        form.GetType().GetField("bIsClickSheet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
                        Call(form, "fpSpread1_ActiveSheetChanged");
                        return string.Join(",", ((FarPoint.Win.Spread.CellType.ComboBoxCellType)spread.ActiveSheet.Cells[6, 0].CellType).Items);
                    }).ToArray();
                    form.Close();
                }
            });
            // Only equality of the two lists is checked, not the months they contain.
            Assert.Equal(months[0], months[1]);
        }

        [Fact]
        public void EnvironmentalCollectionOfNoiseAndSolidWasteIsSentToTheBureauAndShownAgain()
        {
            Sys_Comp comp = PublicInfo.Sys_Comp;
            comp.FxZgswjMc = "示例税务分局";
            comp.G3_zgswskfjDm = "12301020000";
            comp.G3_jdxzDm = "230102001";
            comp.G3_scjydzxzqhszDm = "230102";
            // Both collection sheets are selected for the current quarter.
            foreach (int bdh in new[] { 10121023, 10121024 })
                BLLInstance.CreateTS_BB_BXXSel().Add(new TS_BB_BXXSel { NSRSBH = TaxBureauServer.Nsrsbh, UISZDM = 101211, BDH = bdh, SSSQ = Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.SeasonString });
            UiRun ui = new UiRun();
            string[] noise = null, solid = null;
            ui.Run(() =>
            {
                using (frmTS_HBS_CJB form = new frmTS_HBS_CJB())
                {
                    form.Show();
                    Application.DoEvents();
                    FpSpread spread = Spread(form);
                    // Fetched once and set before each of the two sheet switches.
                    FieldInfo clicked = form.GetType().GetField("bIsClickSheet", BindingFlags.Instance | BindingFlags.NonPublic);
                    // 噪声: the source the bureau holds, 3类 功能区 by day only; saved, the sheet shows the bureau's 采集 again
                    spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 10121024);
                    clicked.SetValue(form, true);
                    Call(form, "fpSpread1_ActiveSheetChanged");
                    SheetView sheet = spread.ActiveSheet;
                    // Columns 1 and 2 each get shown text and a Tag holding the matching code.
                    sheet.Cells[4, 1].Text = "HBSY230102000001";
                    sheet.Cells[4, 1].Tag = "HBSSY0000000001";
                    sheet.Cells[4, 2].Tag = "101214100";
                    sheet.Cells[4, 2].Text = "工业噪声";
                    sheet.Cells[4, 3].Value = "锅炉风机";
                    sheet.Cells[4, 4].Value = "厂区东侧";
                    sheet.Cells[4, 5].Value = "3";
                    sheet.Cells[4, 6].Value = "N";
                    sheet.Cells[4, 7].Value = "GB 12348-2008";
                    sheet.Cells[4, 8].Value = "65";
                    Call(form, "tsbSave_Click");
                    // Columns 1, 3, 5, 8 and 10 are read after the save; column 10 is never filled
                    // by the test and must read "2" once the bureau's collection is shown again.
                    noise = new[] { 1, 3, 5, 8, 10 }.Select(c => Convert.ToString(sheet.Cells[4, c].Value)).ToArray();
                    // 固体废物: a waste produced, sent as 新增 and shown again as a row to 修改
                    spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 10121023);
                    clicked.SetValue(form, true);
                    Call(form, "fpSpread1_ActiveSheetChanged");
                    sheet = spread.ActiveSheet;
                    sheet.Cells[7, 3].Tag = "101213001";
                    sheet.Cells[7, 3].Text = "煤矸石";
                    sheet.Cells[7, 7].Text = "洗煤矸石";
                    // Column 11 is set to "1" here and must read "2" after the save, once the row
                    // comes back as one to amend.
                    sheet.Cells[7, 11].Value = "1";
                    Call(form, "tsbSave_Click");
                    solid = new[] { sheet.Cells[7, 3].Text, sheet.Cells[7, 7].Text, Convert.ToString(sheet.Cells[7, 11].Value) };
                }
            });
            Assert.Equal(new[] { "HBSY230102000001", "锅炉风机", "3", "65", "2" }, noise);
            Assert.Equal(new[] { "煤矸石", "洗煤矸石", "2" }, solid);
            // Exactly two save messages are expected, one for each sheet.
            Assert.Equal(2, ui.Messages.Count(m => m == "frmOkMsg: 保存成功！"));
        }
    }
}
