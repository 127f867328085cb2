/*
 * Drives the VAT returns of the 国税申报 module from end to end. Each test seeds the company row, and
 * sometimes saved records through the BLL factories, then opens a return inside a module shell
 * run, types into FarPoint sheet cells and calls the forms' private handlers by name. It then
 * checks ui.Messages, the database rows or the packed XML. Both Open overloads take one path: a
 * toolbar click, a Cancel preset for asks, the caller's show action, a message pump, and a lazy
 * lookup of the shown form handed to the test's callback. Static state in PublicInfo and
 * OD_SB_Date is shared across tests, so Dispose clears the user and company, and the June test
 * restores the period string in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Forms.Declaration;
using Pelbevio.eTax.OnlineDeclare.Forms.SB;
using Pelbevio.eTax.OnlineDeclareModule;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Pelbevio.eTax.Tests.Remote;
using Xunit;
using CommonBLL = Pelbevio.eTax.Common.BLLFactory.BLLInstance;
using OdBLL = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.ODModule
{
    /// <summary>
    /// The VAT returns of 国税申报 (part A) as a user reaches them: the tree opens the return of a filing-list code
    /// (IViewState.UpdateState) or a command's view, figures typed into the sheet are saved with the form's 保存 and
    /// are there when the return is opened again; the saved return is then packed and sent as the declare dialog
    /// sends it, and the stand-in answers with the payable tax it read from the return.
    /// </summary>
    [Collection("TaxBureau")]
    public class VatReturnTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each Fact, so each test works on its own copy, which is
        /// disposed in Dispose.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();

        /// <summary>
        /// The server from the TaxBureau collection is received but not stored; the tests reach its
        /// data only through the static TaxBureauServer.Nsrsbh.
        /// </summary>
        public VatReturnTests(TaxBureauServer server)
        {
        }

        public void Dispose()
        {
            // PublicInfo is static, so without this the signed-in user and company would carry
            // into the next test of the collection.
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            db.Dispose();
        }

        /// <summary>The stand-in's taxpayer as its base-data extraction leaves it (general taxpayer 1 or small-scale 2).</summary>
        private static void AddCompany(int nsrlb)
        {
            // Only NSRLB varies. The other fields are the same in every test, and Declare and the
            // seeding code read this row back by TaxBureauServer.Nsrsbh.
            CommonBLL.CreateSys_Comp().Add(new PubMod.Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", CIsDefault = 1, NSRLB = nsrlb, ZZ_XGMLX = 20, HYDM = "1512",
                FxDjxh = "10112301000000000001", G3_djxh = "10112301000000000001", FxZgswjDm = "12301020000", ZGSWJG = "12301020000"
            });
        }

        /// <summary>Signs in, opens 国税申报 and lets open show a return; the extraction dialog of a first opening is closed,
        /// and the ask of the general return (一表式辅助申报) is answered 否.</summary>
        private static UiRun Open(string yzpzzlDm, Action<Func<Form>> use)
        {
            // The filing-list code is passed to IViewState.UpdateState on the tree control; the
            // cast throws if the control from ClickToolbar does not implement it.
            return Open(tree => ((IViewState)tree).UpdateState(yzpzzlDm), use);
        }

        /// <summary>
        /// The show and use actions both run inside the same shell run, so any form a test touches
        /// exists only until ModuleShell.Run returns; values must be copied out inside use.
        /// </summary>
        private static UiRun Open(Action<Control> show, Action<Func<Form>> use)
        {
            UiRun ui = new UiRun();
            // BeginInvoke queues the Close of the extraction dialog for the message loop instead
            // of closing it from inside this callback.
            ui.OnOtherForm = f => { if (f is frmODFxExtract) f.BeginInvoke(new Action(f.Close)); };
            ModuleShell.Run(ui, shell =>
            {
                Control tree = shell.ClickToolbar("国税申报");
                // It is set after the toolbar click and before show, so the answer is already in
                // place for the ask raised by opening the general return.
                ui.AskAnswer = DialogResult.Cancel;
                show(tree);
                // Pumps the messages that show queued, including the deferred extraction Close,
                // before the form is looked up.
                Application.DoEvents();
                // the return shows in the view of its command, or (the small-scale return) in a window of its own
                Control view = (Control)shell.Workspace("RightWorkspace");
                // This is a Func, so the lookup happens only when use calls it. If the workspace
                // is null or holds no Form, the newest open frmOD_ZZS_XGM is taken, and Last
                // throws when none is open.
                use(() => (view == null ? null : ModuleShell.All(view).OfType<Form>().FirstOrDefault()) ?? Application.OpenForms.OfType<frmOD_ZZS_XGM>().Last());
            });
            // Returned so the caller can assert on the messages the run collected after it has
            // ended.
            return ui;
        }

        private static SheetView Sheet(Form form, int tag)
        {
            FpSpread spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
            // Convert.ToInt32 turns a null Tag into 0. Single throws unless exactly one sheet
            // carries the tag.
            SheetView sheet = spread.Sheets.Cast<SheetView>().Single(s => Convert.ToInt32(s.Tag) == tag);
            // The forms load a sheet's layout when it is activated, so the tests that set
            // bIsClickSheet first read ActiveSheet again afterwards instead of this return value.
            spread.ActiveSheet = sheet;
            return sheet;
        }

        /// <summary>Packs the saved return with the packer and service id the declare dialog uses and sends it.</summary>
        private static FxResult Declare(Func<string> pack, string serviceId)
        {
            FxResult result = null;
            // Reloaded from the database so that packing and sending run with the company the test
            // added, whatever PublicInfo held before.
            PubMod.PublicInfo.Sys_Comp = CommonBLL.CreateSys_Comp().GetModel(TaxBureauServer.Nsrsbh);
            // pack runs first, as the argument of RunSbNew, and both run inside one UiRun.
            new UiRun().Run(() => result = new FxSoap().RunSbNew(serviceId, pack(), EnumMonthSeasonYear.月申报));
            return result;
        }

        [Fact]
        public void GeneralReturnSavesReloadsAndIsDeclared()
        {
            AddCompany(1);
            UiRun ui = Open("BDA0610606", shown =>
            {
                Form form = shown();
                SheetView zb = Sheet(form, 100);
                // line n of the main return is row n + 8; column 3 本月数 of the general items
                zb.Cells[9, 3].Text = "1000";
                zb.Cells[10, 3].Text = "1000";
                zb.Cells[19, 3].Text = "130";
                zb.Cells[20, 3].Text = "50";
                // 应纳税额 (line 24) and 本期应补(退)税额 (line 34 = 24 - 28 - 29, as the form checks)
                zb.Cells[32, 3].Text = "80";
                zb.Cells[42, 3].Text = "80";
                // ModuleShell.Call runs the private toolbar handler by name, as a click on 保存
                // would.
                ModuleShell.Call(form, "tsbSave_Click");
            });
            // The ask is raised even though Cancel answers it, and the save still goes ahead.
            Assert.Contains("frmAskMsg: 是否进行一表式辅助申报", ui.Messages);
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            Assert.DoesNotContain(ui.Messages, m => m.StartsWith("frmWarnMsg"));

            string line1 = null, line34 = null;
            // A second shell run builds fresh forms, so the values read come from the saved rows
            // and not from the first run's sheet.
            Open("BDA0610606", shown =>
            {
                SheetView zb = Sheet(shown(), 100);
                line1 = zb.Cells[9, 3].Text;
                line34 = zb.Cells[42, 3].Text;
            });
            Assert.Equal(1000m, decimal.Parse(line1));
            Assert.Equal(80m, decimal.Parse(line34));

            // The general return is packed with SB_PackData_ZZNew and sent under SB_ZZ_YB.
            FxResult sent = Declare(() => new SB_PackData_ZZNew().GetBwData(EnumMonthSeasonYear.月申报), FxServiceID.SB_ZZ_YB);
            // sent.Value doubles as the failure message, so a refused send shows the reply text.
            Assert.True(sent.Flag, sent.Value);
            Assert.Contains("<ybtse>80.00</ybtse>", sent.Value);
        }

        [Fact]
        public void GeneralReturnWithNoSalesSavesWithItsCarriedForwardCredit()
        {
            AddCompany(1);
            string line18 = null;
            UiRun ui = Open("BDA0610606", shown =>
            {
                Form form = shown();
                SheetView zb = Sheet(form, 100);
                // 上期留抵税额 (line 13) and no 销项税额 (line 11 left empty): line 18 (如17<11则为17否则为11) is 0
                zb.Cells[21, 3].Text = "2680.50";
                // Read before the save, straight from the cell the sheet computes.
                line18 = zb.Cells[26, 3].Text;
                ModuleShell.Call(form, "tsbSave_Click");
            });
            Assert.Equal(0m, decimal.Parse(line18));
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            Assert.DoesNotContain(ui.Messages, m => m.StartsWith("frmWarnMsg"));
        }

        [Fact]
        public void SecondSchedulesLastPendingLineShowsAgainInTheReturnAndInPastDataQuery()
        {
            AddCompany(1);
            // Shared by the edit and the reload, so both reach 附表二 the same way; the cast throws
            // on any form other than frmOD_ZZS_YB.
            Func<Form, SheetView> fb2 = form =>
            {
                ((frmOD_ZZS_YB)form).bIsClickSheet = true;
                Sheet(form, 102);
                return ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
            };
            // 附表二's line 34, the last of 三、待抵扣进项税额, is row 44 (its 35th saved line)
            UiRun ui = Open("BDA0610606", shown =>
            {
                Form form = shown();
                // Column 7 of row 44 takes 130.
                fb2(form).Cells[44, 7].Text = "130";
                ModuleShell.Call(form, "tsbSave_Click");
            });
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            List<string> shownAgain = new List<string>();
            // The reload adds the first of the three expected entries.
            Open("BDA0610606", shown => shownAgain.Add(fb2(shown()).Cells[44, 7].Text));
            // 往期数据查询 of the return's month reads it with its two 附表二 loaders
            PubMod.PublicInfo.Sys_Comp = CommonBLL.CreateSys_Comp().GetModel(TaxBureauServer.Nsrsbh);
            new UiRun().Run(() =>
            {
                using (frmOD_WQ_WQSJCXNew past = new frmOD_WQ_WQSJCXNew())
                {
                    past.Show();
                    Application.DoEvents();
                    // Set to the first day of the period's month, taken from OD_SB_Date's year and
                    // month.
                    ModuleShell.Field<DateTimePicker>(past, "dateTimePicker1").Value = new DateTime(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt, 1);
                    ModuleShell.Field<ComboBox>(past, "cmbShuizhong").Text = "增值税";
                    // The handler is called directly after the Text is set; the spread and
                    // pubXMLFileLst are read only after it has run.
                    ModuleShell.Call(past, "cmbShuizhong_TextChanged");
                    FpSpread spread = ModuleShell.Field<FpSpread>(past, "fpSpread1");
                    // A direct (int) cast, unlike Sheet's Convert.ToInt32, so any Tag that is not
                    // a boxed int throws.
                    spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 102);
                    FpSOperater.LoadSpreadSheetActiveEx(past, spread, ModuleShell.Field<IList<OD_XMLFileInfoEx>>(past, "pubXMLFileLst"));
                    // The cell is cleared before each loader, so the text read back comes from
                    // that loader alone and not from the earlier load or the previous loader.
                    foreach (string load in new[] { "Load_SB_3FLZL2", "Load_SB_3FLZL2_1610" })
                    {
                        spread.ActiveSheet.Cells[44, 7].Text = "";
                        // Both loaders are private instance methods, so they are found by name
                        // through reflection and given the active sheet.
                        typeof(frmOD_WQ_WQSJCXNew).GetMethod(load, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(past, new object[] { spread.ActiveSheet });
                        shownAgain.Add(spread.ActiveSheet.Cells[44, 7].Text);
                    }
                }
            });
            // One entry comes from the reload and one from each loader, and each shows 130 with
            // two decimals.
            Assert.Equal(new[] { "130.00", "130.00", "130.00" }, shownAgain);
        }

        [Fact]
        public void PastDataQueryShowsTheSurchargeRatesOfAPeriodWithNoSavedReturn()
        {
            AddCompany(1);
            // No return header is added for this period; only the company and the config values
            // below exist.
            PubMod.PublicInfo.Sys_Comp = CommonBLL.CreateSys_Comp().GetModel(TaxBureauServer.Nsrsbh);
            // the surcharge rates 提取 stores, and the representative kept beside them
            OD_SB_Config config = new OD_SB_Config();
            config.SetValue(EnumOD_SB_Config.城市维护建设税, "0.07");
            config.SetValue(EnumOD_SB_Config.教育费附加, "0.03");
            config.SetValue(EnumOD_SB_Config.地方教育费附加, "0.02");
            config.SetValue(EnumOD_SB_Config.法定代表人, "张三");
            string rates = null;
            new UiRun().Run(() =>
            {
                using (frmOD_WQ_WQSJCXNew past = new frmOD_WQ_WQSJCXNew())
                {
                    past.Show();
                    Application.DoEvents();
                    // Unlike the pending-line test, the date picker keeps its default value here.
                    ModuleShell.Field<ComboBox>(past, "cmbShuizhong").Text = "增值税";
                    ModuleShell.Call(past, "cmbShuizhong_TextChanged");
                    FpSpread spread = ModuleShell.Field<FpSpread>(past, "fpSpread1");
                    spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 119);
                    FpSOperater.LoadSpreadSheetActiveEx(past, spread, ModuleShell.Field<IList<OD_XMLFileInfoEx>>(past, "pubXMLFileLst"));
                    // The surcharge sheet's loader (tag 119) is called by name, like the loaders
                    // above.
                    typeof(frmOD_WQ_WQSJCXNew).GetMethod("LoadOD_ZZ_YB_Com_Fjsfb", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(past, new object[] { spread.ActiveSheet });
                    SheetView fj = spread.ActiveSheet;
                    // Rows 10 to 12 of column 11 are joined with '/' so one assert checks all
                    // three rates in order.
                    rates = fj.Cells[10, 11].Text + "/" + fj.Cells[11, 11].Text + "/" + fj.Cells[12, 11].Text;
                }
            });
            Assert.Equal("0.07/0.03/0.02", rates);
        }

        [Fact]
        public void SurchargeSheetOfTheGeneralReturnComputesItsTaxAndSaves()
        {
            AddCompany(1);
            UiRun ui = Open("BDA0610606", shown =>
            {
                Form form = shown();
                // a click on the tab, then its activation, loads its layout into a sheet of its own
                ((frmOD_ZZS_YB)form).bIsClickSheet = true;
                Sheet(form, 119);
                SheetView fj = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                // 登记类别 单位 and the registration cells the check asks for; 城维税: base and rate, 应纳税额 left to the sheet
                fj.Cells[3, 17].Value = 0;
                // Only empty cells get "1", so anything the sheet loaded is kept.
                foreach (int[] rc in new[] { new[] { 4, 6 }, new[] { 4, 14 }, new[] { 4, 18 }, new[] { 5, 6 }, new[] { 5, 15 } })
                    if (fj.Cells[rc[0], rc[1]].Text == "") fj.Cells[rc[0], rc[1]].Text = "1";
                fj.Cells[10, 2].Text = "1000";
                // For row 10, 1000 × 0.07 = 70 is the 应纳税额 the sheet computes and the save stores.
                fj.Cells[10, 11].Text = "0.07";
                ModuleShell.Call(form, "tsbSave_Click");
            });
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            // Row 10 is stored as LC 11. Single throws unless the fresh database holds exactly one
            // such row.
            Assert.Equal(70m, OdBLL.CreateOD_ZZ_Com_Fjsfb_2().GetModelList("LC = 11").Single().BQYNSE);
        }

        [Fact]
        public void OneFormAssistSaveSavesItsFiguresAndTheGeneralReturn()
        {
            AddCompany(1);
            // Starts as true, so the assert fails if the Shown callback never runs.
            bool progressLeft = true;
            UiRun ui = Open("BDA0610606", shown =>
            {
                Form form = shown();
                ((frmOD_ZZS_YB)form).bIsClickSheet = true;
                Sheet(form, 119);
                SheetView fj = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                // 登记类别 单位 and the registration cells the check asks for, as above
                fj.Cells[3, 17].Value = 0;
                foreach (int[] rc in new[] { new[] { 4, 6 }, new[] { 4, 14 }, new[] { 4, 18 }, new[] { 5, 6 }, new[] { 5, 15 } })
                    if (fj.Cells[rc[0], rc[1]].Text == "") fj.Cells[rc[0], rc[1]].Text = "1";
                // 一表辅助申报: line 1 一般项目本月数 typed, then its 保存 (which saves the return too)
                Form ybsb = ModuleShell.Field<frmOD_YBSB_ZZ_ZHCS>(form, "frm");
                // Subscribed before tsbYBSB_Click shows the dialog. BeginInvoke defers the work
                // until Shown has returned and the dialog is on screen.
                ybsb.Shown += (s, e) => ybsb.BeginInvoke(new Action(() =>
                {
                    // Row 5 column 1 is what the check below reads as LC 5, ZBCOLUMN1.
                    ModuleShell.Field<FpSpread>(ybsb, "fpSpread1").ActiveSheet.Cells[5, 1].Text = "1000";
                    ModuleShell.Call(ybsb, "tsbSave_Click");
                    // Lets any pending close of the progress window be processed before it is
                    // checked.
                    Application.DoEvents();
                    // the return's progress window is gone (with a window manager, its Close did nothing while this was modal)
                    progressLeft = Application.OpenForms.OfType<Pelbevio.eTax.Common.Utility.frmProgress>().Any(f => f.Visible);
                    // The dialog is closed once its save and the progress check are done.
                    ybsb.Close();
                }));
                ModuleShell.Call(form, "tsbYBSB_Click");
            });
            // The assist dialog reports 保存完毕 rather than the return's 保存成功.
            Assert.Contains("frmOkMsg: 保存完毕！", ui.Messages);
            Assert.DoesNotContain(ui.Messages, m => m.Contains("保存过程中出现错误"));
            Assert.False(progressLeft);
            // Form 1002's header for the period supplies the BXH that keys the dialog's saved
            // rows.
            int bxh = OdBLL.CreateOD_BB_BSY().GetModel(TaxBureauServer.Nsrsbh, 1002, OD_SB_Date.MonthString).BXH;
            Assert.Equal(1000m, OdBLL.CreateOD_ZZ_YBSB_ZB().GetModelList("BXH = " + bxh + " AND LC = 5").Single().ZBCOLUMN1);
            // Form 100's header for the period shows that the main return was saved as well.
            Assert.NotNull(OdBLL.CreateOD_BB_BSY().GetModel(TaxBureauServer.Nsrsbh, 100, OD_SB_Date.MonthString));
        }

        [Fact]
        public void IncomeStatementOfTheGeneralReturnAddsTheMonthToLastMonthsYearToDate()
        {
            AddCompany(1);
            // a June period, so last month is of the same year; last month's 损益表 saved with 本月数 10 and 本年累计 100,
            // and the 损益表 chosen (选择报表) for this month
            string month = OD_SB_Date.MonthString;
            OD_SB_Date.MonthString = DateTime.Now.Year + "-6";
            try
            {
                // Last month's header has to exist first; its BXH is then read back and keys the
                // 17 line rows.
                OdBLL.CreateOD_BB_BSY().Add(new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY { NSRSBH = TaxBureauServer.Nsrsbh, BDH = 106, SSSQ = OD_SB_Date.MonthStringLast, LRSJ = DateTime.Now, QSSJ = "", JZSJ = "" });
                int bxh = OdBLL.CreateOD_BB_BSY().GetModel(TaxBureauServer.Nsrsbh, 106, OD_SB_Date.MonthStringLast).BXH;
                OdBLL.CreateOD_ZZ_SYB().DeleteAddTran(bxh, Enumerable.Range(1, 17).Select(lc => new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_SYB { BXH = bxh, LC = lc, BYS = 10m, BNLJ = 100m }).ToList());
                OdBLL.CreateOD_BB_BXXSel().Add(new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXXSel { NSRSBH = TaxBureauServer.Nsrsbh, UISZDM = 10, BDH = 106, SSSQ = OD_SB_Date.MonthString, OrderNo = 14 });
                string ytd = null;
                Open("BDA0610606", shown =>
                {
                    Form form = shown();
                    ((frmOD_ZZS_YB)form).bIsClickSheet = true;
                    Sheet(form, 106);
                    SheetView sy = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                    // 本月数 of the first line typed: its 本年累计 is last month's 本年累计 plus it
                    sy.Cells[5, 2].Text = "5";
                    // The Change handler is invoked by reflection with row 5 and column 2, the
                    // cell just typed.
                    typeof(frmOD_ZZS_YB).GetMethod("fpSpread1_Change", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, new ChangeEventArgs(null, 5, 2) });
                    ytd = sy.Cells[5, 3].Text;
                });
                // 105 = last month's 100 + this month's 5.
                Assert.Equal(105m, decimal.Parse(ytd));
            }
            finally
            {
                OD_SB_Date.MonthString = month;
            }
        }

        [Fact]
        public void SmallScaleReturnSavesReloadsAndIsDeclared()
        {
            AddCompany(2);
            string tax = null;
            UiRun ui = Open("BDA0610611", shown =>
            {
                Form form = shown();
                // Tag 120 is the small-scale main sheet.
                SheetView zb = Sheet(form, 120);
                // line n of the main return is row n + 5; column 4 the goods of the period, above the monthly
                // threshold (below it the form asks for the sales on the exempt lines); lines 22 and 24 the tax
                zb.Cells[6, 4].Text = "200000";
                zb.Cells[27, 4].Text = "6000";
                zb.Cells[29, 4].Text = "6000";
                // The save runs before the config value is written.
                ModuleShell.Call(form, "tsbSave_Click");
                // 附加税费申报表: the 城维税 rate as the extraction stores it, its tax 7=5×6 on line 22's 6000
                new OD_SB_Config().SetValue(EnumOD_SB_Config.设置增值税附加公式2地方教育费附加, "0.07");
                ((frmOD_ZZS_XGM)form).bIsClickSheet = true;
                // The config value is in place before the surcharge sheet is activated, so the
                // sheet picks it up: 6000 × 0.07 = 420 lands in row 10 column 14.
                Sheet(form, 130);
                tax = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet.Cells[10, 14].Text;
                // This return has a window of its own, so it is closed inside the run before the
                // next Open looks for the newest one.
                form.Close();
            });
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            Assert.Equal(420m, decimal.Parse(tax));

            string line1 = null;
            Open("BDA0610611", shown =>
            {
                Form form = shown();
                line1 = Sheet(form, 120).Cells[6, 4].Text;
                form.Close();
            });
            Assert.Equal(200000m, decimal.Parse(line1));

            // The same packer as the general return is used, but the return is sent under
            // SB_ZZ_XGM.
            FxResult sent = Declare(() => new SB_PackData_ZZNew().GetBwData(EnumMonthSeasonYear.月申报), FxServiceID.SB_ZZ_XGM);
            Assert.True(sent.Flag, sent.Value);
            Assert.Contains("<ybtse>6000.00</ybtse>", sent.Value);
        }

        [Fact]
        public void SmallScaleSurchargeSheetLoadsTheSavedOneFormRecordsPaidTaxAndCredit()
        {
            AddCompany(2);
            // the one-form (171) surcharge record: 本期抵免金额 (BY5) in column 20, 本期已缴税(费)额 in column 21
            PubMod.PublicInfo.Sys_Comp = CommonBLL.CreateSys_Comp().GetModel(TaxBureauServer.Nsrsbh);
            // Form 171's header is added first; its BXH keys the single surcharge record.
            OdBLL.CreateOD_BB_BSY().Add(new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY { NSRSBH = TaxBureauServer.Nsrsbh, BDH = 171, SSSQ = OD_SB_Date.MonthString, LRSJ = DateTime.Now, QSSJ = "", JZSJ = "" });
            int bxh = OdBLL.CreateOD_BB_BSY().GetModel(TaxBureauServer.Nsrsbh, 171, OD_SB_Date.MonthString).BXH;
            OdBLL.CreateOD_ZZXGM_YBSB_Fjsfb().DeleteAddTran(bxh, new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_Fjsfb>
            {
                new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZXGM_YBSB_Fjsfb { BXH = bxh, XGMZZS1 = 6000m, SL = 0.07m, BQYNSFE = "420", JMXZMC = "", JME = "0", BQYJSFE = "100", BQYBTSFE = "300", BY1 = "0", BY2 = "", BY3 = "", BY4 = "", BY5 = "20" }
            });
            string[] cells = null;
            Open("BDA0610611", shown =>
            {
                Form form = shown();
                ((frmOD_ZZS_XGM)form).bIsClickSheet = true;
                SheetView fj = Sheet(form, 130);
                // The private loader is called by name on the activated sheet 130.
                typeof(frmOD_ZZS_XGM).GetMethod("Load_YBSB_Fjsfb", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { fj });
                // Column 20 should show BY5's 20, and column 21 BQYJSFE's 100.
                cells = new[] { fj.Cells[10, 20].Text, fj.Cells[10, 21].Text };
                form.Close();
            });
            // decimal.Parse accepts both "20" and "20.00", so the format of the cell does not
            // matter.
            Assert.Equal(new[] { 20m, 100m }, cells.Select(decimal.Parse));
        }

        [Fact]
        public void SmallScaleReliefScheduleWithABlankReductionLinePacksTheOthers()
        {
            AddCompany(2);
            Open("BDA0610611", shown =>
            {
                Form form = shown();
                SheetView zb = Sheet(form, 120);
                zb.Cells[6, 4].Text = "200000";
                zb.Cells[27, 4].Text = "6000";
                zb.Cells[29, 4].Text = "6000";
                // Saved first, so the packer finds a main return for the period.
                ModuleShell.Call(form, "tsbSave_Click");
                form.Close();
            });
            // 减免税申报明细表 as its 保存 stores it: 减税 合计 and three lines, the middle one left blank; 免税 合计,
            // 出口免税, 其中：跨境服务 and one blank line
            PubMod.PublicInfo.Sys_Comp = CommonBLL.CreateSys_Comp().GetModel(TaxBureauServer.Nsrsbh);
            OdBLL.CreateOD_BB_BSY().Add(new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY { NSRSBH = TaxBureauServer.Nsrsbh, BDH = 123, SSSQ = OD_SB_Date.MonthString, LRSJ = DateTime.Now, QSSJ = "", JZSJ = "" });
            int bxh = OdBLL.CreateOD_BB_BSY().GetModel(TaxBureauServer.Nsrsbh, 123, OD_SB_Date.MonthString).BXH;
            // In each filled name, the part before the first '|' is the code that the grid rows'
            // second child is expected to carry.
            string[] reductions = { "合计", "0001129914|SXA031900185|其他", "", "0001011608|SXA031901121|安置残疾人" };
            string[] exemptions = { "合计", "出口免税", "其中：跨境服务", "" };
            // Reductions take LC 1 to 4, and QCYE is 100 + index, which gives 100, 101, 0 for the
            // blank third line, and 103. Exemptions take LC 10 to 13 with no QCYE.
            OdBLL.CreateOD_ZZ_Com_Jmmxb().DeleteAddTran(bxh, reductions.Select((n, i) => new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Jmmxb { BXH = bxh, LC = i + 1, JmType = 0, JmxzDM = n, JmxzMC = n, QCYE = n == "" ? 0m : 100m + i })
                .Concat(exemptions.Select((n, i) => new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Jmmxb { BXH = bxh, LC = i + 10, JmType = 1, JmxzDM = n, JmxzMC = n })).ToList());

            string packed = null;
            new UiRun().Run(() => packed = new SB_PackData_ZZNew().GetBwData(EnumMonthSeasonYear.月申报));
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(packed);
            // The grid's first child holds the 合计 line, which Skip(1) drops for the code check.
            var rows = doc.GetElementsByTagName("zzsjmssbmxbjsxmGrid")[0].ChildNodes.Cast<System.Xml.XmlNode>().ToList();
            Assert.Equal(new[] { "0001129914", "0001011608" }, rows.Skip(1).Select(r => r.ChildNodes[1].InnerText));
            // Three rows rather than four, because the blank reduction line is left out;
            // ToString("0") turns a value such as 100.00 into "100".
            Assert.Equal(new[] { "100", "101", "103" }, rows.Select(r => decimal.Parse(r.ChildNodes[2].InnerText).ToString("0")));
        }

        [Fact]
        public void GeneralReturnSendsTheChosenWithholdingVoucherList()
        {
            AddCompany(1);
            Open("BDA0610606", shown =>
            {
                Form form = shown();
                Sheet(form, 100).Cells[9, 3].Text = "1000";
                ModuleShell.Call(form, "tsbSave_Click");
            });
            // 增值税附表7 (form 110) chosen (选择报表) and saved with one voucher and its 合计 line; 增值税附表10 (form 115) not chosen
            PubMod.PublicInfo.Sys_Comp = CommonBLL.CreateSys_Comp().GetModel(TaxBureauServer.Nsrsbh);
            // UISZDM 10 with this period marks form 110 as chosen; no such row is added for form
            // 115.
            OdBLL.CreateOD_BB_BXXSel().Add(new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXXSel { NSRSBH = TaxBureauServer.Nsrsbh, UISZDM = 10, BDH = 110, SSSQ = OD_SB_Date.MonthString, OrderNo = 27 });
            OdBLL.CreateOD_BB_BSY().Add(new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY { NSRSBH = TaxBureauServer.Nsrsbh, BDH = 110, SSSQ = OD_SB_Date.MonthString, LRSJ = DateTime.Now, QSSJ = "", JZSJ = "" });
            int bxh = OdBLL.CreateOD_BB_BSY().GetModel(TaxBureauServer.Nsrsbh, 110, OD_SB_Date.MonthString).BXH;
            // Two rows share one BXH: the voucher with SE 60, and the 合计 line with blank text
            // fields.
            OdBLL.CreateOD_ZZ_FLZL5().DeleteAddTran(bxh, new[]
            {
                new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL5 { BXH = bxh, LC = 1, KJRNSRSBH = "912301000000000099", KJRMC = "示例扣缴人", ZSJGMC = "示例税务所", DKDJXM = "增值税", DKDJPZBH = "P0001", SE = 60m },
                new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL5 { BXH = bxh, LC = 2, KJRNSRSBH = "", KJRMC = "", ZSJGMC = "", DKDJXM = "", DKDJPZBH = "", SE = 60m }
            }.ToList());

            string packed = null;
            new UiRun().Run(() => packed = new SB_PackData_ZZNew().GetBwData(EnumMonthSeasonYear.月申报));
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(packed);
            // Single throws unless exactly one dkdjpzbh element is packed, and that element must
            // carry the voucher's number.
            Assert.Equal("P0001", doc.GetElementsByTagName("dkdjpzbh").Cast<System.Xml.XmlNode>().Single().InnerText);
        }

        [Fact]
        public void ScheduleSixShowsAgainTheSellersNameAndTheServiceName()
        {
            AddCompany(1);
            // 附列资料六 (form 124) chosen and saved with one line and its 合计 line
            OdBLL.CreateOD_BB_BXXSel().Add(new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXXSel { NSRSBH = TaxBureauServer.Nsrsbh, UISZDM = 10, BDH = 124, SSSQ = OD_SB_Date.MonthString, OrderNo = 8 });
            OdBLL.CreateOD_BB_BSY().Add(new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY { NSRSBH = TaxBureauServer.Nsrsbh, BDH = 124, SSSQ = OD_SB_Date.MonthString, LRSJ = DateTime.Now, QSSJ = "", JZSJ = "" });
            int bxh = OdBLL.CreateOD_BB_BSY().GetModel(TaxBureauServer.Nsrsbh, 124, OD_SB_Date.MonthString).BXH;
            // LC 1 is the line expected in row 4; LC 2 is the 合计 line, with its text fields blank.
            OdBLL.CreateOD_ZZ_FLZL6().DeleteAddTran(bxh, new[]
            {
                new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL6 { BXH = bxh, LC = 1, KPFNSRSBH = "912301000000000099", KPFDWMC = "示例开票方", PZZLMC = "", FPDM = "1234567890", FPHM = "12345678", FWXMMC = "运输服务", JE = 100m },
                new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL6 { BXH = bxh, LC = 2, KPFNSRSBH = "", KPFDWMC = "", PZZLMC = "", FPDM = "", FPHM = "", FWXMMC = "", JE = 100m }
            }.ToList());
            string[] line = null;
            // the line is row 4: 开票方单位名称 in column 1, 服务项目名称 in column 5
            Open("BDA0610606", shown =>
            {
                Form form = shown();
                ((frmOD_ZZS_YB)form).bIsClickSheet = true;
                // With bIsClickSheet set, activating tag 124 loads the saved lines into the
                // spread's active sheet.
                Sheet(form, 124);
                SheetView fb6 = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                line = new[] { fb6.Cells[4, 1].Text, fb6.Cells[4, 5].Text };
            });
            Assert.Equal(new[] { "示例开票方", "运输服务" }, line);
        }

        [Fact]
        public void SavedReturnQueryShowsScheduleSixsSellersNameAndServiceName()
        {
            AddCompany(1);
            // 附列资料六 (form 124) saved with one line and its 合计 line
            OdBLL.CreateOD_BB_BSY().Add(new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY { NSRSBH = TaxBureauServer.Nsrsbh, BDH = 124, SSSQ = OD_SB_Date.MonthString, LRSJ = DateTime.Now, QSSJ = "", JZSJ = "" });
            int bxh = OdBLL.CreateOD_BB_BSY().GetModel(TaxBureauServer.Nsrsbh, 124, OD_SB_Date.MonthString).BXH;
            OdBLL.CreateOD_ZZ_FLZL6().DeleteAddTran(bxh, new[]
            {
                new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL6 { BXH = bxh, LC = 1, KPFNSRSBH = "912301000000000099", KPFDWMC = "示例开票方", PZZLMC = "", FPDM = "1234567890", FPHM = "12345678", FWXMMC = "运输服务", JE = 100m },
                new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL6 { BXH = bxh, LC = 2, KPFNSRSBH = "", KPFDWMC = "", PZZLMC = "", FPDM = "", FPHM = "", FWXMMC = "", JE = 100m }
            }.ToList());
            string[] line = null;
            // 申报表查询 shows the period's general return; the line is row 4: 开票方单位名称 in column 1, 服务项目名称 in column 5
            new UiRun().Run(() =>
            {
                // The properties give the taxpayer and the period whose saved return the form
                // shows.
                frmTW_OD_BB_QueryShow form = new frmTW_OD_BB_QueryShow { NSRSBH = TaxBureauServer.Nsrsbh, SBLB = 1, NSRLB = 1, SSSQ = OD_SB_Date.MonthString, isYJN = 1 };
                form.Show();
                Application.DoEvents();
                FpSpread spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
                // The tab-click handler runs first with null arguments; the sheet is then
                // activated and ActiveSheetChanged runs, in the order a click would raise them.
                form.GetType().GetMethod("fpSpread1_SheetTabClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
                spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 124);
                form.GetType().GetMethod("fpSpread1_ActiveSheetChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                line = new[] { spread.ActiveSheet.Cells[4, 1].Text, spread.ActiveSheet.Cells[4, 5].Text };
                form.Close();
            });
            Assert.Equal(new[] { "示例开票方", "运输服务" }, line);
        }

        [Fact]
        public void PrepaymentSavesReloadsAndIsDeclared()
        {
            AddCompany(1);
            UiRun ui = Open("BDA0610865", shown =>
            {
                Form form = shown();
                // Tag 131 is the 预缴 sheet. Rows 4 and 5 take the project fields, and row 9 the
                // 建筑服务 line.
                SheetView yj = Sheet(form, 131);
                yj.Cells[4, 2].Text = "P001";
                yj.Cells[4, 4].Text = "示例项目";
                yj.Cells[5, 2].Text = "哈尔滨市示例路2号";
                // 建筑服务: sales, then the prepaid tax
                yj.Cells[9, 2].Text = "10000";
                yj.Cells[9, 5].Text = "183.49";
                ModuleShell.Call(form, "tsbSave_Click");
            });
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);

            string sales = null;
            Open("BDA0610865", shown =>
            {
                // The sales figure is read back from a fresh run.
                sales = Sheet(shown(), 131).Cells[9, 2].Text;
            });
            Assert.Equal(10000m, decimal.Parse(sales));

            // The 预缴 return uses its own packer, SB_PackData_ZZYJ, and its own service, SB_ZZ_YJ.
            FxResult sent = Declare(() => new SB_PackData_ZZYJ().GetBwData(EnumMonthSeasonYear.月申报), FxServiceID.SB_ZZ_YJ);
            Assert.True(sent.Flag, sent.Value);
            // 183.49 is the prepaid tax typed into column 5.
            Assert.Contains("<ybtse>183.49</ybtse>", sent.Value);
        }
        [Fact]
        public void PrepaymentWithASavedHeaderButNoSummaryRowStillPacks()
        {
            AddCompany(1);
            PubMod.PublicInfo.Sys_Comp = CommonBLL.CreateSys_Comp().GetModel(TaxBureauServer.Nsrsbh);
            // the 预缴 header of the declaring period is saved, its summary row (OD_ZZ_YJ_0) is not
            new OD_SB_Config().SetValue(EnumOD_SB_Config.SL_A0000_DECLARE_SQQSSJ, "2026-11-01");
            OdBLL.CreateOD_BB_BSY().Add(new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY { NSRSBH = TaxBureauServer.Nsrsbh, BDH = 131, SSSQ = "2026-11-01", LRSJ = DateTime.Now, QSSJ = "", JZSJ = "" });
            string xml = null;
            new UiRun().Run(() => xml = new SB_PackData_ZZYJ().GetBwData(EnumMonthSeasonYear.月申报));
            // There is no OD_ZZ_YJ_0 row, yet the packed XML still holds a yzxmGridVO element.
            Assert.Contains("<yzxmGridVO>", xml);
        }

        [Fact]
        public void PrepaymentWithNoRateChosenWarnsInsteadOfSaving()
        {
            AddCompany(1);
            UiRun ui = Open("BDA0610865", shown =>
            {
                Form form = shown();
                SheetView yj = Sheet(form, 131);
                yj.Cells[5, 2].Text = "哈尔滨市示例路2号";
                yj.Cells[9, 2].Text = "10000";
                // 建筑服务's 预征率 left unchosen
                yj.Cells[9, 4].Value = null;
                ModuleShell.Call(form, "tsbSave_Click");
            });
            Assert.Contains("frmWarnMsg: 请选择预征率！", ui.Messages);
            // The warning comes in place of the save, so no 保存成功 is collected.
            Assert.DoesNotContain("frmOkMsg: 保存成功！", ui.Messages);
        }

        [Fact]
        public void CustomsSlipListSavesAndIsUploaded()
        {
            AddCompany(1);
            UiRun ui = Open(tree =>
            {
                // 海关缴款书上传: a tree button whose Tag is its command
                ButtonEx button = ModuleShell.All(tree).OfType<ButtonEx>().First(b => "OD_HG23_DKQDCmd".Equals(b.Tag));
                // BTN_COM_Click is private on ODBootTree2View. Invoking it with the button as
                // sender acts as a click on that button.
                typeof(ODBootTree2View).GetMethod("BTN_COM_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { button, EventArgs.Empty });
            }, shown =>
            {
                Form form = shown();
                // Tag 9910 is the slip list sheet.
                SheetView list = Sheet(form, 9910);
                string[] slip = { "190020261000000001-L01", "1900", "哈尔滨关区", "2026-11-05", "1300" };
                // The five values fill columns 1 to 5 of row 5.
                for (int c = 0; c < slip.Length; c++) list.Cells[5, c + 1].Text = slip[c];
                // The save handler of this form is tsbSave_Click_1.
                ModuleShell.Call(form, "tsbSave_Click_1");
                // 上传 lists the saved slips; the checked ones are sent
                frmOD_HG_HGSCXZ upload = new frmOD_HG_HGSCXZ();
                upload.Show();
                Application.DoEvents();
                DataGridView grid = ModuleShell.Field<DataGridView>(upload, "dgvBXX");
                // Row 0 is the slip just saved; checking Column8 marks it for sending.
                grid.Rows[0].Cells["Column8"].Value = true;
                ModuleShell.Call(upload, "tsbSearch_Click");
                upload.Close();
            });
            Assert.Contains("frmOkMsg: 全部保存成功！", ui.Messages);
            // StartsWith is used, so any text after 数据传送完成。 is not checked.
            Assert.Contains(ui.Messages, m => m.StartsWith("frmOkMsg: 数据传送完成。"));
        }
    }
}
