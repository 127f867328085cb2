/*
 * xUnit tests that drive the overdue VAT return form and the small-scale return form through their
 * toolbar and change handlers, which are reached by reflection. They check what the spreadsheet
 * cells show and what the data layer saves. Each test adds its taxpayer to the company table and
 * makes it current in PublicInfo, then opens a form through a shared opener or the module shell.
 * It types into cells, raises the form's change handler as an edit would, and then saves, refills
 * or extracts. UiRun answers the forms' prompts from AskAnswer and collects their messages, and
 * Dispose puts the shared state back so each test starts alike.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclareModule;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Pelbevio.eTax.Tests.Remote;
using Xunit;
using CommonBLL = Pelbevio.eTax.Common.BLLFactory.BLLInstance;
using OdBLL = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.Tests.ODOverdue
{
    /// <summary>
    /// 逾期申报's VAT return against the stand-in bureau (its surcharge sheet's 合计, the filing list after it is declared, its and
    /// the general return's 附表一 合计 after 重填) and the small-scale 主表's lines computed from the exempt sales the form clears itself.
    /// </summary>
    [Collection("TaxBureau")]
    public class OverdueSurtaxTests : IDisposable
    {
        /// <summary>
        /// One registration number serves as both FxDjxh and G3_djxh of every taxpayer added here
        /// and as the djxh in the filing list file, so they all name the same record.
        /// </summary>
        private const string Djxh = "10112301000000000001";
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own db, which Dispose
        /// releases last.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// Read when the instance is built, before any test changes PublicInfo.Sys_Comp, so Dispose
        /// can put the previous company back.
        /// </summary>
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;
        /// <summary>
        /// Static, so the path is built once from the startup folder, the taxpayer number and the
        /// period's month string; only the filing list test writes it, but Dispose deletes it after
        /// every test.
        /// </summary>
        private static readonly string SbqcFile = Path.Combine(Application.StartupPath, "FxTmp", "Sbqc-" + TaxBureauServer.Nsrsbh + "-" + OD_SB_Date.MonthString + ".xml");

        /// <summary>
        /// Shared statics are reset before db is disposed, so the next test sees neither this
        /// test's company, its filing list nor its file.
        /// </summary>
        public void Dispose()
        {
            PublicInfo.Sys_Comp = savedComp;
            FxObjTemp.pubFxSbqcxx = new List<FxSbqcxx>();
            File.Delete(SbqcFile);
            db.Dispose();
        }

        private static object Call(object target, string method, params object[] args)
        {
            // Handlers are looked up by name at run time, public or not, so renaming one in a form
            // breaks these tests only when they run; the null first argument stands for the event
            // sender.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>The stand-in's general taxpayer, as the sheets read it from the table.</summary>
        private static void AddGeneralTaxpayer()
        {
            // Added through the table rather than only assigned, because the forms read the
            // company from there.
            CommonBLL.CreateSys_Comp().Add(new Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", NSRLB = 1, HYDM = "6510", HYDMMX = "6510", FxDjxh = Djxh, G3_djxh = Djxh, DJLX = "110",
                FxZgswjDm = "12301000000", G3_zgswjDm = "12301000000", ZGSWJG = "12301000000", OD_SB_SBFS = 1, CIsDefault = 1
            });
            // Re-read so PublicInfo holds the model exactly as the table stores it.
            PublicInfo.Sys_Comp = CommonBLL.CreateSys_Comp().GetModel(TaxBureauServer.Nsrsbh);
        }

        [Fact]
        public void OverdueSurchargeSheetSavesItsTotalOnLine14AndLeavesLine15()
        {
            AddGeneralTaxpayer();
            OD_SB_Config config = new OD_SB_Config();
            // Rates 0.07, 0.03 and 0.02 on a 9100 base give the 637, 273 and 182 named below.
            config.SetValue(EnumOD_SB_Config.设置增值税附加公式2地方教育费附加, "0.07");
            config.SetValue(EnumOD_SB_Config.设置增值税附加公式3城市维护建设费, "0.03");
            config.SetValue(EnumOD_SB_Config.设置增值税附加公式1教育费附加, "0.02");
            string line15 = null;
            ODFollowUp.DeclarationFollowUpTests.OpenOverdueVat(form =>
            {
                FpSpread spread = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
                // 销项税额 13000, 进项税额 3900: 本期应补(退)税额 9100, so 637/273/182 on the surcharge lines
                spread.ActiveSheet.Cells[19, 3].Text = "13000";
                spread.ActiveSheet.Cells[20, 3].Text = "3900";
                // The main return is saved before switching to the sheet whose Tag is 119, as in
                // every surcharge test here.
                Call(form, "tsbSave_Click", null, EventArgs.Empty);
                // Set before ActiveSheet changes, as it is before every sheet switch in this file.
                form.bIsClickSheet = true;
                spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => Convert.ToInt32(s.Tag) == 119);
                SheetView fj = spread.ActiveSheet;
                // the registration cells the check asks for, and 登记类别 单位 chosen
                FillRegistration(fj);
                Call(form, "fpSpread1_Change", null, new ChangeEventArgs(null, 3, 17));
                line15 = fj.Cells[14, 14].Text;
                Call(form, "tsbSave_Click", null, EventArgs.Empty);
            });
            // The saved row with LC 14 holds the total: 637 + 273 + 182 = 1092.
            OD_ZZ_Com_Fjsfb_2 total = OdBLL.CreateOD_ZZ_Com_Fjsfb_2().GetModelList("LC = 14").Single();
            Assert.Equal(1092m, total.BQYNSE);
            Assert.Equal("", line15);
        }

        [Fact]
        public void OverdueSurchargeSheetShowsStoresAndReopensLine15sChoice()
        {
            AddGeneralTaxpayer();
            string[] shown = new string[2];
            // Two openings of the same return: the first saves, the second only reads what was
            // stored.
            for (int open = 0; open < 2; open++)
                ODFollowUp.DeclarationFollowUpTests.OpenOverdueVat(form =>
                {
                    FpSpread spread = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
                    // Only the first opening saves the main return; the second finds it already
                    // saved.
                    if (open == 0) Call(form, "tsbSave_Click", null, EventArgs.Empty);
                    form.bIsClickSheet = true;
                    spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => Convert.ToInt32(s.Tag) == 119);
                    SheetView fj = spread.ActiveSheet;
                    // line 15 本期是否适用小微企业“六税两费”减免政策: 否 on opening, 是 picked and saved, 是 again on reopening
                    shown[open] = fj.Cells[14, 9].Text;
                    // The second opening stops after reading, so nothing is saved over the stored
                    // choice.
                    if (open > 0) return;
                    FillRegistration(fj);
                    fj.Cells[14, 9].Text = "是";
                    fj.Cells[14, 14].Text = "小型微利企业";
                    Call(form, "tsbSave_Click", null, EventArgs.Empty);
                });
            Assert.Equal(new[] { "否", "是" }, shown);
            OD_ZZ_Com_Fjsfb_2 line = OdBLL.CreateOD_ZZ_Com_Fjsfb_2().GetModelList("LC = 11").Single();
            // 是 is stored as "0" in BY1 with the chosen size in BY2; the refill test below checks
            // that 否 is stored as "1".
            Assert.Equal("0 小型微利企业", line.BY1 + " " + line.BY2);
        }

        [Fact]
        public void OverdueSurchargeSheetsRefillKeepsLine15sNo()
        {
            AddGeneralTaxpayer();
            string shown = null;
            // Cancel is the default answer, so every prompt is declined unless a step sets OK just
            // around its own call.
            UiRun ui = new UiRun { AskAnswer = DialogResult.Cancel };
            ODFollowUp.DeclarationFollowUpTests.OpenOverdueVat(form =>
            {
                FpSpread spread = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
                Call(form, "tsbSave_Click", null, EventArgs.Empty);
                form.bIsClickSheet = true;
                spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => Convert.ToInt32(s.Tag) == 119);
                SheetView fj = spread.ActiveSheet;
                // 重填 (answered 是), then line 15's choice is read and the sheet saved
                ui.AskAnswer = DialogResult.OK;
                Call(form, "tsbClear_Click", null, EventArgs.Empty);
                ui.AskAnswer = DialogResult.Cancel;
                shown = fj.Cells[14, 9].Text;
                FillRegistration(fj);
                Call(form, "tsbSave_Click", null, EventArgs.Empty);
            }, ui);
            Assert.Equal("否", shown);
            // "1" is the stored form of 否, the choice the refilled sheet keeps.
            Assert.Equal("1", OdBLL.CreateOD_ZZ_Com_Fjsfb_2().GetModelList("LC = 11").Single().BY1);
        }

        /// <summary>The surcharge sheet's registration cells that 保存's check asks for, where empty, and 登记类别 单位 chosen.</summary>
        private static void FillRegistration(SheetView fj)
        {
            // Each pair is a row and a column; a cell is filled only when empty, so values the
            // sheet already shows are left alone.
            foreach (int[] rc in new[] { new[] { 4, 6 }, new[] { 4, 14 }, new[] { 4, 18 }, new[] { 5, 6 }, new[] { 5, 15 } })
                if (fj.Cells[rc[0], rc[1]].Text == "") fj.Cells[rc[0], rc[1]].Text = "1";
            fj.Cells[3, 17].Value = 0;
        }

        /// <summary>The overdue return with 销项 13000 / 进项 3900 saved and its surcharge sheet saved after <paramref name="fill"/>;
        /// then reopened, where <paramref name="reopened"/> reads it.</summary>
        private static void SaveAndReopenSurcharge(Action<SheetView> fill, Action<frmOD_ZZS_YBYQ, SheetView> reopened)
        {
            AddGeneralTaxpayer();
            OD_SB_Config config = new OD_SB_Config();
            config.SetValue(EnumOD_SB_Config.设置增值税附加公式2地方教育费附加, "0.07");
            config.SetValue(EnumOD_SB_Config.设置增值税附加公式3城市维护建设费, "0.03");
            config.SetValue(EnumOD_SB_Config.设置增值税附加公式1教育费附加, "0.02");
            // Rates are set before the first opening; the second opening sees what the first one
            // saved.
            for (int open = 0; open < 2; open++)
                ODFollowUp.DeclarationFollowUpTests.OpenOverdueVat(form =>
                {
                    FpSpread spread = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
                    if (open == 0)
                    {
                        spread.ActiveSheet.Cells[19, 3].Text = "13000";
                        spread.ActiveSheet.Cells[20, 3].Text = "3900";
                        Call(form, "tsbSave_Click", null, EventArgs.Empty);
                    }
                    form.bIsClickSheet = true;
                    spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => Convert.ToInt32(s.Tag) == 119);
                    SheetView fj = spread.ActiveSheet;
                    // On reopening only the reader runs and no save follows, so what it sees is
                    // what the first opening stored.
                    if (open > 0) { reopened(form, fj); return; }
                    FillRegistration(fj);
                    Call(form, "fpSpread1_Change", null, new ChangeEventArgs(null, 3, 17));
                    fill(fj);
                    Call(form, "tsbSave_Click", null, EventArgs.Empty);
                });
        }

        [Fact]
        public void OverdueSurchargeSheetsTotalLineKeepsItsNameAndSumsOnReopening()
        {
            string shown = null;
            SaveAndReopenSurcharge(fj => { }, (form, fj) =>
            {
                // the 合计 row (index 13): its name, empty bases (一般增值税, 合计, rate) and 本期应纳税额 637+273+182; saved again
                shown = string.Join("|", new[] { 0, 2, 8, 11, 14 }.Select(c => fj.Cells[13, c].Text));
                Call(form, "tsbSave_Click", null, EventArgs.Empty);
            });
            // The total row shows its name, leaves the base and rate cells empty, and sums the tax
            // to 1092.00.
            Assert.Equal("合计||||1092.00", shown);
            Assert.Equal("合计", OdBLL.CreateOD_ZZ_Com_Fjsfb_2().GetModelList("LC = 14").Single().SFZMC);
        }

        [Fact]
        public void OverdueSurchargeSheetShowsTheSavedSignatureInTheSignatureRow()
        {
            string[] shown = null;
            // 纳税人签章 is typed in the signature row (RowCount - 3, column 1)
            SaveAndReopenSurcharge(fj => fj.Cells[fj.RowCount - 3, 1].Text = "张三", (form, fj) => shown = new[] { fj.Cells[fj.RowCount - 3, 1].Text, fj.Cells[14, 1].Text });
            // The typed signature comes back in its own row and not in column 1 of row 14.
            Assert.Equal(new[] { "张三", "" }, shown);
        }

        [Fact]
        public void SurchargeSheetsKeepTheRatesOnExtractAndRefill()
        {
            AddGeneralTaxpayer();
            OD_SB_Config config = new OD_SB_Config();
            config.SetValue(EnumOD_SB_Config.设置增值税附加公式2地方教育费附加, "0.07");
            config.SetValue(EnumOD_SB_Config.设置增值税附加公式3城市维护建设费, "0.03");
            config.SetValue(EnumOD_SB_Config.设置增值税附加公式1教育费附加, "0.02");
            List<string> shown = new List<string>();
            UiRun ui = new UiRun();
            // 本期应补(退)税额 9100 saved, then 提取表间 and 重填 (answered 是) on the surcharge sheet: its title, rates, 城维税 and 合计
            Action<Form> extractAndRefill = form =>
            {
                // The form is typed as Form here, because the shell route yields a plain Form, so
                // its field and flag are reached by reflection.
                FpSpread spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
                spread.ActiveSheet.Cells[19, 3].Text = "13000";
                spread.ActiveSheet.Cells[20, 3].Text = "3900";
                Call(form, "tsbSave_Click", null, EventArgs.Empty);
                form.GetType().GetField("bIsClickSheet").SetValue(form, true);
                spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => Convert.ToInt32(s.Tag) == 119);
                SheetView fj = spread.ActiveSheet;
                // Title, the three rate cells of rows 10 to 12, then 本期应纳税额 of row 10 and of the
                // total row.
                Func<string> rates = () => string.Join(" ", new[] { fj.Cells[0, 0].Text }.Concat(new[] { 10, 11, 12 }.Select(r => fj.Cells[r, 11].Text)).Concat(new[] { fj.Cells[10, 14].Text, fj.Cells[13, 14].Text }));
                Call(form, "tsbExtract_Click", null, EventArgs.Empty);
                shown.Add(rates());
                ui.AskAnswer = DialogResult.OK;
                Call(form, "tsbClear_Click", null, EventArgs.Empty);
                ui.AskAnswer = DialogResult.Cancel;
                shown.Add(rates());
            };
            // The extraction window is closed through BeginInvoke, so the close runs from the
            // message loop after the window is shown, not inside the callback.
            ui.OnOtherForm = f => { if (f is frmODFxExtract) f.BeginInvoke(new Action(f.Close)); };
            ModuleShell.Run(ui, shell =>
            {
                Control tree = shell.ClickToolbar("国税申报");
                ui.AskAnswer = DialogResult.Cancel;
                ((IViewState)tree).UpdateState("BDA0610606");
                Application.DoEvents();
                // The first form in the right workspace is the return the tree opened.
                extractAndRefill(ModuleShell.All((Control)shell.Workspace("RightWorkspace")).OfType<Form>().First());
            });
            // The lambda captures the variable ui, not its value, so after this assignment its
            // AskAnswer changes reach the new UiRun used by the second route.
            ui = new UiRun { AskAnswer = DialogResult.Cancel };
            ODFollowUp.DeclarationFollowUpTests.OpenOverdueVat(extractAndRefill, ui);
            // The overdue route's two readings: after extraction 9100 × 0.07 = 637.00 and total
            // 1092.00; after refill the rates stay but both amounts are 0.00.
            Assert.Equal(new[] { "附加税费申报表 0.07 0.03 0.02 637.00 1092.00", "附加税费申报表 0.07 0.03 0.02 0.00 0.00" }, shown.Skip(2));
            // The shell route's two readings must match the overdue route's.
            Assert.Equal(shown.Skip(2), shown.Take(2));
        }

        [Fact]
        public void Schedule1TotalsFollowTheRefillOnBothGeneralReturns()
        {
            AddGeneralTaxpayer();
            List<string[]> shown = new List<string[]>();
            UiRun ui = new UiRun();
            // 附表一 (line n is row n + 6): lines 1 and 3 typed (销售额 column 4, 税额 column 5) and their 合计 (columns 12-14)
            // shown, then again after 重填 (answered 是); then 保存
            Action<Form> typeRefillSave = form =>
            {
                FpSpread spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
                form.GetType().GetField("bIsClickSheet").SetValue(form, true);
                spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => Convert.ToInt32(s.Tag) == 101);
                SheetView fb1 = spread.ActiveSheet;
                foreach (int[] cell in new[] { new[] { 7, 4, 100000 }, new[] { 7, 5, 13000 }, new[] { 9, 4, 20000 }, new[] { 9, 5, 1800 } })
                {
                    fb1.Cells[cell[0], cell[1]].Text = cell[2].ToString();
                    // The change handler is raised per cell, as a typed edit would raise it, so
                    // the total columns are recomputed.
                    Call(form, "fpSpread1_Change", null, new ChangeEventArgs(null, cell[0], cell[1]));
                }
                // Ten strings: for each of rows 7 and 9, columns 4, 5, 12, 13 and 14.
                Func<string[]> lines = () => new[] { 7, 9 }.SelectMany(r => new[] { 4, 5, 12, 13, 14 }.Select(c => fb1.Cells[r, c].Text)).ToArray();
                shown.Add(lines());
                ui.AskAnswer = DialogResult.OK;
                Call(form, "tsbClear_Click", null, EventArgs.Empty);
                ui.AskAnswer = DialogResult.Cancel;
                shown.Add(lines());
                Call(form, "tsbSave_Click", null, EventArgs.Empty);
            };
            ui.OnOtherForm = f => { if (f is frmODFxExtract) f.BeginInvoke(new Action(f.Close)); };
            ModuleShell.Run(ui, shell =>
            {
                Control tree = shell.ClickToolbar("国税申报");
                ui.AskAnswer = DialogResult.Cancel;
                ((IViewState)tree).UpdateState("BDA0610606");
                Application.DoEvents();
                typeRefillSave(ModuleShell.All((Control)shell.Workspace("RightWorkspace")).OfType<Form>().First());
            });
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            ui = new UiRun { AskAnswer = DialogResult.Cancel };
            // Same steps on the overdue return, with a fresh UiRun that the captured variable now
            // points to.
            ODFollowUp.DeclarationFollowUpTests.OpenOverdueVat(typeRefillSave, ui);
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            Assert.Equal(4, shown.Count);
            // Entries 0 and 2 come from the two routes before refill: 100000 + 13000 = 113000 and
            // 20000 + 1800 = 21800 in the third total column.
            Assert.All(new[] { shown[0], shown[2] }, typed => Assert.Equal(new[] { 100000m, 13000m, 100000m, 13000m, 113000m, 20000m, 1800m, 20000m, 1800m, 21800m }, typed.Select(decimal.Parse)));
            // After refill the typed cells are empty and the totals read 0.
            Assert.All(new[] { shown[1], shown[3] }, refilled => Assert.Equal(new[] { "", "", "0", "0", "0", "", "", "0", "0", "0" }, refilled.Select(t => t == "" ? "" : decimal.Parse(t).ToString("0"))));
            // both returns' lines 1 and 3 are saved with 0 in their 合计
            List<OD_ZZ_FLZL1> saved = OdBLL.CreateOD_ZZ_FLZL1().GetModelList("LC IN (1, 3)");
            // Two returns times two lines make four saved rows, all saved after the refill.
            Assert.Equal(4, saved.Count);
            Assert.All(saved, l => Assert.Equal(new decimal?[] { 0, 0, 0 }, new[] { l.HJ_XSE, l.HJ_YNSE, l.JSHJ }));
        }

        [Fact]
        public void OverdueReturnsFullCorrectionAcceptedAsSentGoesOnToTheSurchargeAndIsRecorded()
        {
            AddGeneralTaxpayer();
            // A code the full correction reads from the company, written back to the table so the
            // form sees it.
            PublicInfo.Sys_Comp.G3_scjydzxzqhszDm = "230102";
            CommonBLL.CreateSys_Comp().Update(PublicInfo.Sys_Comp);
            UiRun ui = ODFollowUp.DeclarationFollowUpTests.OpenOverdueVat(form =>
            {
                // the return's period declared at the bureau (VAT and surcharge) and its surcharge sheet's registration saved
                foreach (string service in new[] { "Zzsybnsr", "Fjsf" })
                    Assert.True(new FxSoap().RunSbNew("SJJZ.SB.sbSubmit." + service, "<taxML><zzsybsbSbbdxxVO><zzssyyybnsr_zb><zbGrid /></zzssyyybnsr_zb></zzsybsbSbbdxxVO><skssqq>"
                        + OD_SB_Date.MonthStartString + "</skssqq><skssqz>" + OD_SB_Date.MonthEndString + "</skssqz></taxML>", EnumMonthSeasonYear.月申报).Flag);
                // A return record for the sheet tagged 119 in this period is added and read back
                // to learn the BXH the data layer assigned.
                OdBLL.CreateOD_BB_BSY().Add(new OD_BB_BSY { NSRSBH = TaxBureauServer.Nsrsbh, BDH = 119, SSSQ = OD_SB_Date.MonthString, LRSJ = DateTime.Now, QSSJ = "", JZSJ = "" });
                int bxh = OdBLL.CreateOD_BB_BSY().GetModel(TaxBureauServer.Nsrsbh, 119, OD_SB_Date.MonthString).BXH;
                // One registration row for that BXH, with empty strings and DJLB 0, is what counts
                // as the saved surcharge sheet here.
                OdBLL.CreateOD_ZZ_Com_Fjsfb_1().DeleteAddTran(bxh, new List<OD_ZZ_Com_Fjsfb_1> { new OD_ZZ_Com_Fjsfb_1 { BXH = bxh, LC = 1, MC = "", DJLB = 0, DJZCLXDM = "",
                    SSHYDM = "", SFZJLXDM = "", SFZJHM = "", LXFS = "", NSRQZ = "", DLRSFZH = "" } });
                // 更正申报 with 否 to correcting VAT alone; the bureau accepts the VAT correction as sent (returnBz Y)
                Call(form, "gzsbDeclare_Click_Click", null, EventArgs.Empty);
                // the period's declarations voided again, so that the overdue list still lists the return for the tests after this one
                string period = "<taxML><sssqq>" + OD_SB_Date.MonthStartString + "</sssqq><sssqz>" + OD_SB_Date.MonthEndString + "</sssqz></taxML>";
                FxResult last;
                // Up to five rounds: while the query still finds a declaration, its pzxh is read
                // from the reply and voided; the cap ends the loop even if voiding leaves entries
                // behind.
                for (int n = 0; n < 5 && (last = new FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, period, EnumMonthSeasonYear.月申报)).Flag; n++)
                    new FxSoap().RunSbNew("SJJZ.SB.SBZF.Commom", "<taxML><pzxh>" + new System.Xml.XmlDocument { InnerXml = last.Value }.SelectSingleNode("taxML/nsrxxVO/pzxh").InnerText
                        + "</pzxh></taxML>", EnumMonthSeasonYear.月申报);
            });
            // Success means both the VAT correction and the surcharge went through.
            Assert.Contains("frmOkMsg: 申报成功！(请进入申报管理--税费缴纳模块进行扣款)", ui.Messages);
        }

        [Fact]
        public void OverdueReturnsFullCorrectionWithNoSavedSurchargeSheetReportsTheSurchargeFailedAfterVat()
        {
            AddGeneralTaxpayer();
            PublicInfo.Sys_Comp.G3_scjydzxzqhszDm = "230102";
            CommonBLL.CreateSys_Comp().Update(PublicInfo.Sys_Comp);
            UiRun ui = ODFollowUp.DeclarationFollowUpTests.OpenOverdueVat(form =>
            {
                // the return's period declared at the bureau (VAT and surcharge); the surcharge sheet was never saved here
                foreach (string service in new[] { "Zzsybnsr", "Fjsf" })
                    Assert.True(new FxSoap().RunSbNew("SJJZ.SB.sbSubmit." + service, "<taxML><zzsybsbSbbdxxVO><zzssyyybnsr_zb><zbGrid /></zzssyyybnsr_zb></zzsybsbSbbdxxVO><skssqq>"
                        + OD_SB_Date.MonthStartString + "</skssqq><skssqz>" + OD_SB_Date.MonthEndString + "</skssqz></taxML>", EnumMonthSeasonYear.月申报).Flag);
                // 更正申报 with 否 to correcting VAT alone; the bureau accepts the VAT correction as sent (returnBz Y)
                Call(form, "gzsbDeclare_Click_Click", null, EventArgs.Empty);
                string period = "<taxML><sssqq>" + OD_SB_Date.MonthStartString + "</sssqq><sssqz>" + OD_SB_Date.MonthEndString + "</sssqz></taxML>";
                FxResult last;
                for (int n = 0; n < 5 && (last = new FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, period, EnumMonthSeasonYear.月申报)).Flag; n++)
                    new FxSoap().RunSbNew("SJJZ.SB.SBZF.Commom", "<taxML><pzxh>" + new System.Xml.XmlDocument { InnerXml = last.Value }.SelectSingleNode("taxML/nsrxxVO/pzxh").InnerText
                        + "</pzxh></taxML>", EnumMonthSeasonYear.月申报);
            });
            // Without a saved surcharge sheet the warning reports VAT success and surcharge
            // failure in one message.
            Assert.Contains(ui.Messages, m => m.StartsWith("frmWarnMsg: 增值税申报成功") && m.Contains("附加税费申报失败!"));
        }

        [Fact]
        public void FilingListKeepsTheLocalReturnsAfterAnOverdueDeclaration()
        {
            AddGeneralTaxpayer();
            // the filing list 提取 saved for this month, with a local return the tree opens (房产税)
            Directory.CreateDirectory(Path.GetDirectoryName(SbqcFile));
            // One filing list row whose form code is the one checked below, for this month's start
            // and end.
            File.WriteAllText(SbqcFile, "<taxML><sbqcGrid><sbqcGridlb><djxh>" + Djxh + "</djxh><nsrsbh>" + TaxBureauServer.Nsrsbh + "</nsrsbh><zsxmDm>10110</zsxmDm><zspmDm></zspmDm>"
                + "<yzpzzlDm>BDA0610791</yzpzzlDm><yzpzzlMc>房产税纳税申报表</yzpzzlMc><skssqq>" + OD_SB_Date.MonthStartString + "</skssqq><skssqz>" + OD_SB_Date.MonthEndString
                + "</skssqz><nsqxDm>06</nsqxDm><sbztMc>未申报</sbztMc></sbqcGridlb></sbqcGrid></taxML>");
            // the overdue return is declared: the declare window rebuilds the filing list, as it does after every declaration
            ODFollowUp.DeclarationFollowUpTests.OpenOverdueVat(form => new frmODWelcome().ConstructFxQingce());
            // The rebuilt list still contains the return written to the file.
            Assert.Contains(FxObjTemp.pubFxSbqcxx, q => q.YzpzzlDm == "BDA0610791");
        }

        /// <summary>The stand-in's monthly small-scale filer: 国税申报's tree opens its return, and <paramref name="use"/> runs on the 主表.</summary>
        private static void OpenSmallScaleMain(UiRun ui, Action<Form, SheetView> use)
        {
            // Added only when absent, so tests that open the return twice add the taxpayer once.
            if (CommonBLL.CreateSys_Comp().GetModel(TaxBureauServer.Nsrsbh) == null)
                CommonBLL.CreateSys_Comp().Add(new Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", CIsDefault = 1, NSRLB = 2, ZZ_XGMLX = 20, HYDM = "1512",
                FxDjxh = Djxh, G3_djxh = Djxh, FxZgswjDm = "12301020000", ZGSWJG = "12301020000"
            });
            // Every extraction window that opens is closed after it shows, so the run is not held
            // up.
            ui.OnOtherForm = f => { if (f is frmODFxExtract) f.BeginInvoke(new Action(f.Close)); };
            ModuleShell.Run(ui, shell =>
            {
                Control tree = shell.ClickToolbar("国税申报");
                ((IViewState)tree).UpdateState("BDA0610611");
                Application.DoEvents();
                // The last open small-scale form is the one the tree just opened.
                Form form = Application.OpenForms.OfType<frmOD_ZZS_XGM>().Last();
                FpSpread spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
                spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => Convert.ToInt32(s.Tag) == 120);
                use(form, spread.ActiveSheet);
                // Closed after use, so the next opening finds only its own form.
                form.Close();
            });
        }

        private static void Enter(Form form, SheetView sheet, int row, string text)
        {
            // Column 4 holds each line's amount; the change handler is raised as a typed edit
            // would.
            sheet.Cells[row, 4].Text = text;
            Call(form, "fpSpread1_Change", null, new ChangeEventArgs(null, row, 4));
        }

        /// <summary>The small-scale return with line 1 120000 saved (3600 on line 16), then its 附加税费申报表 sheet, on which
        /// <paramref name="use"/> runs.</summary>
        private static void OpenSmallScaleSurcharge(UiRun ui, Action<Form, SheetView> use)
        {
            OpenSmallScaleMain(ui, (form, sheet) =>
            {
                // the rates as the extraction stores them
                OD_SB_Config config = new OD_SB_Config();
                config.SetValue(EnumOD_SB_Config.设置增值税附加公式2地方教育费附加, "0.07");
                config.SetValue(EnumOD_SB_Config.设置增值税附加公式3城市维护建设费, "0.03");
                config.SetValue(EnumOD_SB_Config.设置增值税附加公式1教育费附加, "0.02");
                ui.AskAnswer = DialogResult.Cancel;
                Enter(form, sheet, 6, "120000");
                Call(form, "tsbSave_Click", null, EventArgs.Empty);
                ((frmOD_ZZS_XGM)form).bIsClickSheet = true;
                FpSpread spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
                // After the main return is saved, the sheet whose Tag is 130 is made active.
                spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => Convert.ToInt32(s.Tag) == 130);
                use(form, spread.ActiveSheet);
            });
        }

        [Fact]
        public void SmallScaleSurchargeSheetKeepsTheRatesOnExtractAndRefill()
        {
            List<string> shown = new List<string>();
            UiRun ui = new UiRun();
            OpenSmallScaleSurcharge(ui, (form, fj) =>
            {
                // the rates, 城维税's 本期应纳税额 and 减征额, and 合计's 本期应纳税额: on opening, after 提取表间, after 重填 (是) and 提取表间 again
                Func<string> rates = () => string.Join(" ", new[] { 10, 11, 12 }.Select(r => fj.Cells[r, 11].Text).Concat(new[] { fj.Cells[10, 14].Text, fj.Cells[10, 20].Text, fj.Cells[13, 14].Text }));
                shown.Add(rates());
                Call(form, "tsbExtract_Click", null, EventArgs.Empty);
                shown.Add(rates());
                ui.AskAnswer = DialogResult.OK;
                Call(form, "tsbClear_Click", null, EventArgs.Empty);
                ui.AskAnswer = DialogResult.Cancel;
                shown.Add(string.Join(" ", new[] { 10, 11, 12 }.Select(r => fj.Cells[r, 11].Text)));
                Call(form, "tsbExtract_Click", null, EventArgs.Empty);
                shown.Add(rates());
            });
            // On a 3600 base: 3600 × 0.07 = 252.00 for 城维税, 126.00 is half of that, and 3600 ×
            // (0.07 + 0.03 + 0.02) = 432.00 for the total.
            Assert.Equal("0.07 0.03 0.02 252.00 126.00 432.00", shown[0]);
            // Extraction keeps shown[0]; refill keeps only the rates, and extracting again brings
            // all amounts back.
            Assert.Equal(new[] { shown[0], "0.07 0.03 0.02", shown[0] }, shown.Skip(1));
        }

        [Fact]
        public void SmallScaleSurchargeSheetsTotalLineKeepsItsNameOnReopening()
        {
            string[] shown = new string[2];
            for (int open = 0; open < 2; open++)
                OpenSmallScaleSurcharge(new UiRun(), (form, fj) =>
                {
                    // the 合计 row (index 13): its name and its bases and rate (一般增值税, 营业税, 合计, rate), on opening and reopened; saved each time
                    shown[open] = string.Join("|", new[] { 0, 2, 3, 4, 7, 8, 11 }.Select(c => fj.Cells[13, c].Text));
                    FillRegistration(fj);
                    Call(form, "tsbSave_Click", null, EventArgs.Empty);
                });
            // The total row's name and empty cells are the same on reopening.
            Assert.Equal(shown[0], shown[1]);
            Assert.StartsWith("合计", shown[1]);
            Assert.Equal("合计", OdBLL.CreateOD_ZZ_Com_Fjsfb_2().GetModelList("LC = 14").Single().SFZMC);
        }

        [Fact]
        public void SmallScaleExemptTaxFollowsTheExemptSalesTheFormClears()
        {
            string[] exempt = null;
            UiRun ui = new UiRun();
            OpenSmallScaleMain(ui, (form, sheet) =>
            {
                // line n is row n + 5: line 10 小微企业免税销售额 over the monthly limit, which the form's tip clears
                Enter(form, sheet, 15, "150000");
                // lines 19 本期免税额 and 20 小微企业免税额
                exempt = new[] { sheet.Cells[15, 4].Text, sheet.Cells[24, 4].Text, sheet.Cells[25, 4].Text };
            });
            Assert.Contains(ui.Messages, m => m.Contains("（月度10万，季度30万）"));
            Assert.Equal(new[] { 0m, 0m, 0m }, exempt.Select(t => decimal.Parse(t)));
        }

        [Fact]
        public void SmallScaleExemptTaxFollowsTheExemptSalesTheSaveCheckClears()
        {
            string[] exempt = null;
            string[] refilled = null;
            UiRun ui = new UiRun();
            OpenSmallScaleMain(ui, (form, sheet) =>
            {
                // line 1 80000 and line 10 60000 (1800 on lines 19 and 20): 保存, 否 to 不动产, and its check clears lines 10-11
                ui.AskAnswer = DialogResult.Cancel;
                Enter(form, sheet, 6, "80000");
                Enter(form, sheet, 15, "60000");
                exempt = new[] { sheet.Cells[24, 4].Text };
                Call(form, "tsbSave_Click", null, EventArgs.Empty);
                exempt = exempt.Concat(new[] { sheet.Cells[15, 4].Text, sheet.Cells[24, 4].Text, sheet.Cells[25, 4].Text }).ToArray();
                // line 1 120000 is saved; 重填 (answered 是) empties it and keeps the title and the line's label
                Enter(form, sheet, 6, "120000");
                Call(form, "tsbSave_Click", null, EventArgs.Empty);
                ui.AskAnswer = DialogResult.OK;
                Call(form, "tsbClear_Click", null, EventArgs.Empty);
                refilled = new[] { sheet.Cells[0, 0].Text, sheet.Cells[6, 1].Text, sheet.Cells[6, 4].Text };
            });
            // Read after the form is closed, from the record saved for the sheet tagged 120 in
            // this month.
            int bxh = OdBLL.CreateOD_BB_BSY().GetModel(TaxBureauServer.Nsrsbh, 120, OD_SB_Date.MonthString).BXH;
            Assert.Contains(ui.Messages, m => m.Contains("不应有数"));
            Assert.Equal(new[] { 1800m, 0m, 0m, 0m }, exempt.Select(t => decimal.Parse(t)));
            // Null becomes -1, so an unsaved amount fails the comparison instead of passing as
            // empty.
            Assert.Equal(new[] { 0m, 0m }, OdBLL.CreateOD_ZZ_XGM_ZB().GetModelList("BXH = " + bxh + " AND LC IN (19, 20)").Select(l => l.BQYSHW ?? -1));
            Assert.Equal(new[] { "增值税及附加税费申报表（小规模纳税人适用）", "（一）应征增值税不含税销售额（3%征收率）", "" }, refilled);
        }
    }
}
