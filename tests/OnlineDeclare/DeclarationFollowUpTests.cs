/*
 * Covers 国税申报 once declarations exist: the filing tree's group buttons, the count of open returns,
 * the overdue list and the overdue VAT return opened from it, resetting a local filing, and paying
 * a declaration. Tests seed the local declaration table or the remote service, then drive forms on
 * the UI thread through UiRun and call private handlers by reflection. OpenOverdueVat is the
 * shared path: it makes sure the company row exists, opens 逾期申报, clicks the VAT row and hands the
 * opened return to a callback once its sheets have loaded. Dispose resets the static company and
 * the static filing list before releasing the database copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.OnlineDeclareModule;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Pelbevio.eTax.Tests.Remote;
using Xunit;

namespace Pelbevio.eTax.Tests.ODFollowUp
{
    /// <summary>
    /// 国税申报 after a declaration, against the stand-in bureau: the tree's 申报清册 once a feedback has written declarations
    /// back, the guard of the base-data dialogs, 逾期申报's VAT return and 税费缴纳.
    /// </summary>
    [Collection("TaxBureau")]
    public class DeclarationFollowUpTests : IDisposable
    {
        /// <summary>
        /// One registration number serves as FxDjxh, G3_djxh and the DJXH filters used further
        /// down.
        /// </summary>
        private const string Djxh = "10112301000000000001";
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public DeclarationFollowUpTests()
        {
            // TaxBureauServer.Nsrsbh ties the local rows this class adds to the taxpayer that the
            // remote calls use.
            PublicInfo.Sys_Comp = new Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", NSRLB = 1, HYDM = "6510", HYDMMX = "6510", FxDjxh = Djxh, G3_djxh = Djxh,
                FxZgswjDm = "12301000000", G3_zgswjDm = "12301000000", G3_lrrDm = "12301000001", G3_nsrztDm = "03", ZGSWJG = "12301000000", OD_SB_SBFS = 1, CIsDefault = 1
            };
        }

        public void Dispose()
        {
            PublicInfo.Sys_Comp = savedComp;
            // The static filing list is emptied, so no test sees a list built by another.
            FxObjTemp.pubFxSbqcxx = new List<FxSbqcxx>();
            db.Dispose();
        }

        /// <summary>
        /// Reflection call by name on the runtime type; a missing name gives a
        /// NullReferenceException, an overloaded name makes GetMethod throw
        /// AmbiguousMatchException, and a void method returns null.
        /// </summary>
        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        [Fact]
        public void FilingListGroupOpensAndClosesAfterAFeedbackWroteANationalDeclarationBack()
        {
            // 下载申报反馈 writes back every declaration of the month, a national excise one too (the list names none for it)
            DateTime q = DateTime.Parse(OD_SB_Date.MonthStartString), z = DateTime.Parse(OD_SB_Date.MonthEndString);
            // Two local rows for the current month, one under 10102 and one under 10109, both with
            // SBBZ = 1.
            foreach (string[] d in new[] { new[] { "10102", "BDA0610744" }, new[] { "10109", "BDA0610678" } })
                BLLInstance.CreateTS_SB_SBXX().Add(new DeclarationInfo { NSRSBH = TaxBureauServer.Nsrsbh, ZSXM_DM = d[0], PZZL_DM = d[1], QSSQ = q, ZZSQ = z,
                    SSSQ = OD_SB_Date.MonthString, SBRQ = DateTime.Now, LRRQ = DateTime.Now, CLTIMESTAMP = DateTime.Now, SBBZ = 1 });
            List<string> buttons = null;
            new UiRun().Run(() =>
            {
                using (ODBootTree2View tree = new ODBootTree2View())
                {
                    tree.ConstructFxQingce();
                    tree.ConstructLeftTree();
                    // The group header is the Label whose Tag is the string "1"; it is clicked
                    // twice, so the group returns to its first state, and its buttons must still
                    // be listed.
                    Label header = ModuleShell.All(tree).OfType<Label>().First(l => "1".Equals(l.Tag));
                    Call(tree, "lblGp_Click", header, EventArgs.Empty);
                    Call(tree, "lblGp_Click", header, EventArgs.Empty);
                    // Button texts are trimmed before they are compared with the expected names.
                    buttons = header.Parent.Controls.OfType<ButtonEx>().Select(b => b.Text.Trim()).ToList();
                }
            });
            Assert.Contains("附加税费", buttons);
            Assert.Contains("增值税一般纳税人", buttons);
        }

        [Fact]
        public void GuardCountsOpenReturnsOnlyAndAReturnClosedByItsFormLeavesTheWorkspace()
        {
            // A second company row is added to the table, besides the static one the test uses.
            Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Add(new Sys_Comp { NSRSBH = "91230100000000004X", NSRMC = "国税申报测试企业", ZGSWJG = "12301000000", FxDjxh = "10112301000000000004", CIsDefault = 1, NSRLB = 1 });
            List<int> counts = new List<int>();
            // Any extraction form the shell opens is closed at its next message, so the run does
            // not stop on it.
            UiRun ui = new UiRun { OnOtherForm = f => { if (f is frmODFxExtract) f.BeginInvoke(new Action(f.Close)); } };
            ModuleShell.Run(ui, shell =>
            {
                ODBootTree2View tree = (ODBootTree2View)shell.ClickToolbar("国税申报");
                // Finds the tree button whose Tag is the command name, runs the private
                // BTN_COM_Click with it, then pumps messages so the hosted form appears.
                Action<string> click = cmd => { Call(tree, "BTN_COM_Click", ModuleShell.All(tree).OfType<ButtonEx>().First(b => cmd.Equals(b.Tag)), EventArgs.Empty); Application.DoEvents(); };
                click("OD_JK_JkqqCmd");                      // 税费缴纳, no return
                Call(ModuleShell.Hosted<frmOD_JK_Jkqq>((Control)shell.Workspace("RightWorkspace")), "tsbExit_Click", null, EventArgs.Empty); // its 退出
                Application.DoEvents();
                // Expected counts of open returns: 0 after 税费缴纳 is opened and exited, 1 with a
                // return open, and 0 again after that return's form closes.
                counts.Add(tree.GetViewShowed().Count);
                click("OD_CXCKLXSDCmd");                     // a return
                counts.Add(tree.GetViewShowed().Count);
                ModuleShell.Hosted<frmOD_CXCKLXSD>((Control)shell.Workspace("RightWorkspace")).Close();
                Application.DoEvents();
                counts.Add(tree.GetViewShowed().Count);
            });
            Assert.Equal(new[] { 0, 1, 0 }, counts);
        }

        [Fact]
        public void OverdueVatReturnReadsAndSavesTheListedPeriod()
        {
            // Both stay null if the VAT row's return never opens, and the assertions then fail.
            string listedFrom = null, period = null;
            UiRun ui = new UiRun
            {
                AskAnswer = DialogResult.Cancel,
                OnOtherForm = f =>
                {
                    // OnOtherForm sees every other form that is shown; all but the overdue VAT
                    // return are ignored.
                    frmOD_ZZS_YBYQ opened = f as frmOD_ZZS_YBYQ;
                    if (opened == null) return;
                    // GetSq's period is compared below with the listed start date, written as
                    // year-month without a leading zero, for example "2024-3".
                    period = (string)Call(opened, "GetSq");
                    opened.BeginInvoke((Action)opened.Close);
                }
            };
            ui.Run(() =>
            {
                using (OverdueDeclarationForm form = new OverdueDeclarationForm())
                {
                    form.Show();
                    Application.DoEvents();
                    SheetView sheet = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().ActiveSheet;
                    // Only odd rows are searched; Single requires exactly one VAT row there, and
                    // column 3 of that row holds the period start.
                    int row = Enumerable.Range(0, sheet.RowCount).Single(r => r % 2 == 1 && sheet.Cells[r, 0].Text == "增值税一般纳税人");
                    listedFrom = sheet.Cells[row, 3].Text;
                    // CellClickEventArgs is built through its nonpublic constructor with a null
                    // view, the row, column 1, zero coordinates, the left button and two false
                    // flags.
                    Call(form, "fpSpread1_CellClick", null, (CellClickEventArgs)Activator.CreateInstance(typeof(CellClickEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { null, row, 1, 0, 0, MouseButtons.Left, false, false }, null));
                    form.Close();
                }
            });
            Assert.Equal(DateTime.Parse(listedFrom).ToString("yyyy-M"), period);
            // The opened period must not be the current month.
            Assert.NotEqual(OD_SB_Date.MonthString, period);
        }

        /// <summary>逾期申报 → 填写 on the overdue VAT row: <paramref name="use"/> runs on the open return (its period is the row's).</summary>
        internal static UiRun OpenOverdueVat(Action<frmOD_ZZS_YBYQ> use, UiRun ui = null)
        {
            // the company as the sheets read it from the table (the registration fields 提取 stores, empty when not given)
            Pelbevio.eTax.Common.IBLL.ISys_Comp comps = Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp();
            // The company is added, with DJLX, only if the table has no row for it; Sys_Comp is
            // then reloaded from the table either way, so the forms see the stored fields, empty
            // ones included.
            if (comps.GetModel(TaxBureauServer.Nsrsbh) == null)
            {
                PublicInfo.Sys_Comp.DJLX = "110";
                comps.Add(PublicInfo.Sys_Comp);
            }
            PublicInfo.Sys_Comp = comps.GetModel(TaxBureauServer.Nsrsbh);
            // A caller's UiRun is reused, but its OnOtherForm is always replaced just below.
            ui = ui ?? new UiRun { AskAnswer = DialogResult.Cancel };
            // use runs inside the return's own message loop, so an exception there is caught, kept
            // here and rethrown once Run has returned.
            Exception error = null;
            ui.OnOtherForm = f =>
            {
                frmOD_ZZS_YBYQ opened = f as frmOD_ZZS_YBYQ;
                if (opened == null) return;
                // handed on again at the next tick until its Shown has loaded the sheets and its ask is answered; then used
                // from its own message loop, where the boxes it shows are answered
                if (opened.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().Sheets.Count < 2
                    || Application.OpenForms.OfType<Pelbevio.eTax.Common.Utility.frmMsgBase>().Any(m => m.Visible))
                    throw new InvalidOperationException("loading");
                // The return is closed after use, whether use completed or threw.
                opened.BeginInvoke((Action)(() => { try { use(opened); } catch (Exception ex) { error = ex; } opened.Close(); }));
            };
            ui.Run(() =>
            {
                using (OverdueDeclarationForm form = new OverdueDeclarationForm())
                {
                    form.Show();
                    Application.DoEvents();
                    SheetView sheet = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().ActiveSheet;
                    int row = Enumerable.Range(0, sheet.RowCount).Single(r => r % 2 == 1 && sheet.Cells[r, 0].Text == "增值税一般纳税人");
                    Call(form, "fpSpread1_CellClick", null, (CellClickEventArgs)Activator.CreateInstance(typeof(CellClickEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { null, row, 1, 0, 0, MouseButtons.Left, false, false }, null));
                    form.Close();
                }
            }, 120000);
            // Rethrowing here makes an assertion that failed inside use fail the calling test; the
            // UiRun is returned so that its Messages can be checked.
            if (error != null) throw error;
            return ui;
        }

        /// <summary>
        /// Adds a local declared row (ZSXM_DM 10101, PZZL_DM 180, SZLB 1, SBBZ 1) for the given
        /// period.
        /// </summary>
        private static void Declared(string sssq)
        {
            BLLInstance.CreateTS_SB_SBXX().Add(new DeclarationInfo { NSRSBH = TaxBureauServer.Nsrsbh, ZSXM_DM = "10101", PZZL_DM = "180", SZLB = 1, SSSQ = sssq,
                SBRQ = DateTime.Now, LRRQ = DateTime.Now, CLTIMESTAMP = DateTime.Now, SBBZ = 1 });
        }

        [Fact]
        public void OverdueVatReturnIsLockedByItsOwnDeclarationOnlyNotByThisMonths()
        {
            // 下载申报反馈 wrote this month's VAT declaration back (the current period): the overdue return opens and saves
            const string locked = "frmWarnMsg: 当前税期报表已经申报成功，不允许修改。";
            // The first open sees only this month declared, so saving must succeed; after that,
            // its own period gets a row and the second open must warn.
            Declared(OD_SB_Date.MonthString);
            string period = null;
            UiRun ui = OpenOverdueVat(form => { period = (string)Call(form, "GetSq"); Call(form, "tsbSave_Click", null, EventArgs.Empty); });
            Assert.DoesNotContain(locked, ui.Messages);
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            // once its own period is declared it is locked
            Declared(period);
            ui = OpenOverdueVat(form => Call(form, "tsbSave_Click", null, EventArgs.Empty));
            Assert.Contains(locked, ui.Messages);
        }

        [Fact]
        public void OverdueListStaysTheOverdueListWhenADeclarationRefreshesTheFilingList()
        {
            // Reads the list form open underneath: columns 0, 2 and 3 of every row, joined with |.
            List<string> before = null, after = null;
            Func<List<string>> rows = () =>
            {
                SheetView s = FxObjTemp.FrmQingce.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().ActiveSheet;
                return Enumerable.Range(0, s.RowCount).Select(r => s.Cells[r, 0].Text + "|" + s.Cells[r, 2].Text + "|" + s.Cells[r, 3].Text).ToList();
            };
            OpenOverdueVat(form =>
            {
                before = rows();
                // what the declare window does once the return is declared: the filing list is rebuilt and FxObjTemp.FrmQingce
                // (逾期申报, open underneath) refreshed
                new frmODWelcome().ConstructFxQingce();
                ((IFxRfsQingce)FxObjTemp.FrmQingce).RefreshQc();
                after = rows();
            });
            // The VAT row must still read 已逾期, and the whole list must be unchanged by the
            // refresh.
            Assert.Contains(after, r => r.StartsWith("增值税一般纳税人|已逾期|"));
            Assert.Equal(before, after);
        }

        [Fact]
        public void OverdueVatReturnsSurchargeSheetTakesTheRatesAndTheDeclarationCarriesItsTax()
        {
            // the surcharge rates 提取 stores from the registrations (城市维护建设税, 教育费附加, 地方教育附加)
            OD_SB_Config config = new OD_SB_Config();
            // The sheet is expected to show these values in its rows 10, 11 and 12 of column 11,
            // in the order 0.07, 0.03, 0.02.
            config.SetValue(EnumOD_SB_Config.设置增值税附加公式2地方教育费附加, "0.07");
            config.SetValue(EnumOD_SB_Config.设置增值税附加公式3城市维护建设费, "0.03");
            config.SetValue(EnumOD_SB_Config.设置增值税附加公式1教育费附加, "0.02");
            string rates = null;
            FxResult sent = null;
            List<string> listed = null;
            OpenOverdueVat(form =>
            {
                FpSpread spread = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
                SheetView zb = spread.ActiveSheet;
                // line n of the main return is row n + 8: 销项税额 (11) 13000, 进项税额 (12) 3900, so 本期应补(退)税额 (34) 9100
                zb.Cells[19, 3].Text = "13000";
                zb.Cells[20, 3].Text = "3900";
                Call(form, "tsbSave_Click", null, EventArgs.Empty);
                // With bIsClickSheet set, the active sheet switches to the surcharge sheet tagged
                // 119, and rows 10 to 12 of its column 11 are read as the rates.
                form.bIsClickSheet = true;
                spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => Convert.ToInt32(s.Tag) == 119);
                SheetView fj = spread.ActiveSheet;
                rates = fj.Cells[10, 11].Text + "/" + fj.Cells[11, 11].Text + "/" + fj.Cells[12, 11].Text;
                // the schedules saved too, as before 申报: each carries the row's period into the return sent
                foreach (SheetView each in spread.Sheets.Cast<SheetView>().Where(t => t != fj).ToList()) { spread.ActiveSheet = each; Call(form, "tsbSave_Click", null, EventArgs.Empty); }
                // the overdue declare window sends the packed return first as SJJZ.SB.sbSubmit.BdZzsybnsr
                sent = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.BdZzsybnsr", new SB_PackData_ZZNew().GetBwData(EnumMonthSeasonYear.月申报), EnumMonthSeasonYear.月申报);
                // then 逾期申报 (open underneath) is refreshed: the VAT period declared is overdue no more, the income tax's still is
                ((IFxRfsQingce)FxObjTemp.FrmQingce).RefreshQc();
                SheetView s = FxObjTemp.FrmQingce.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().ActiveSheet;
                // Odd rows give 税种|state pairs; only the income tax row is expected to remain
                // overdue.
                listed = Enumerable.Range(0, s.RowCount).Where(r => r % 2 == 1).Select(r => s.Cells[r, 0].Text + "|" + s.Cells[r, 2].Text).ToList();
            });
            // voided again: the other tests open the overdue VAT return from the list
            XmlDocument answer = new XmlDocument { InnerXml = sent.Flag ? sent.Value : "<taxML/>" };
            // The void runs before the assertions and only when sending succeeded, so a failing
            // assertion still leaves the period undeclared.
            if (sent.Flag) new FxSoap().SbZfNew(answer.SelectSingleNode("//pzxh").InnerText, "BDA0610606", answer.SelectSingleNode("//skssqq").InnerText, answer.SelectSingleNode("//skssqz").InnerText);
            Assert.Equal("0.07/0.03/0.02", rates);
            Assert.True(sent.Flag, sent.Value);
            Assert.Contains("<ybtse>9100.00</ybtse>", sent.Value);
            Assert.Equal(new[] { "所得税月季A|已逾期" }, listed);
        }

        [Fact]
        public void ResetStateModifyRemovesTheLocalFilingOfTheSurchargeAndOfTheEnvironmentalBReturn()
        {
            // 重置申报状态 → 修改 on a local return takes its filing of the period off the local records (附加税费's was only read,
            // 环保税B类 looked under no period and under the A return's category), as it does for 印花税
            List<string> left = new List<string>();
            new UiRun().Run(() =>
            {
                using (frmOD_SB_ResetState form = new frmOD_SB_ResetState())
                {
                    form.Show();
                    ComboBox kind = form.Controls.Find("cmbShuizhong", true).OfType<ComboBox>().Single();
                    // Two kinds are reset: 附加税费 and the last entry in the combo; the last one's
                    // rows use SZLB 101211, and 附加税费's rows use 10109.
                    foreach (int item in new[] { kind.Items.IndexOf("附加税费"), kind.Items.Count - 1 })
                    {
                        kind.SelectedIndex = item;
                        // GetDSSQ gives the period the form works on for that kind; a declared row
                        // for exactly that period is added before 修改.
                        string sssq = (string)Call(form, "GetDSSQ", kind.Text.Trim());
                        int szlb = item == kind.Items.Count - 1 ? 101211 : 10109;
                        BLLInstance.CreateTS_SB_SBXX().Add(new DeclarationInfo { DJXH = Djxh, NSRSBH = TaxBureauServer.Nsrsbh, SZLB = szlb, SSSQ = sssq, SBBZ = 1, SBRQ = DateTime.Now });
                        Call(form, "tsbModify_Click", null, EventArgs.Empty);
                        // Any rows still present for this DJXH and SZLB after 修改 are collected;
                        // the test requires that none remain.
                        left.AddRange(BLLInstance.CreateTS_SB_SBXX().GetModelList("DJXH='" + Djxh + "' and SZLB=" + szlb).Select(r => kind.Text + "|" + r.SSSQ));
                    }
                    form.Close();
                }
            });
            Assert.Empty(left);
        }

        [Fact]
        public void TaxPaymentPaysTheChosenDeclarationFromTheTickedAgreement()
        {
            // A compressed NewDataSet made of the period block from DeclareTests.Month(-6) and one
            // 城市维护建设税 line of 120.50.
            Pelbevio.eTax.TaxService.ClassLib.DsResult declared = new Pelbevio.eTax.TaxService.ClassLib.DsSoap().Submit_Request("SJJZ.SB.sbSubmit.Fjsf", Pelbevio.eTax.TaxService.ClassLib.SB_CompressStr.Compress(
                "<NewDataSet>" + Pelbevio.eTax.Tests.TaxService.DeclareTests.Month(-6) + "<TS_CJS_20901001><szdm>10109</szdm><szmc>城市维护建设税</szmc><zzse>1721.43</zzse><sl>0.07</sl><bqynse>120.50</bqynse><bqybse>120.50</bqybse></TS_CJS_20901001></NewDataSet>"));
            Assert.True(declared.Flag, declared.Value);
            // Replaces the stored agreements for this DJXH with a single one, ticked for 地税 (dssz
            // "1").
            BLLInstance.CreateTS_SB_SFXY().DeleteAddTran(Djxh, new List<TS_SB_SFXY> { new TS_SB_SFXY { djxh = Djxh, nsrsbh = TaxBureauServer.Nsrsbh, sfxyh = "23010012026000001", dssz = "1", gssz = "", dsqt = "", gsqt = "", jkzh = "6200000000000000", jkzhmc = "示例纳税人有限公司" } });
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                using (frmOD_JK_Jkqq form = new frmOD_JK_Jkqq())
                {
                    form.Show();
                    // The search start is moved a year back, so the earlier declaration is listed.
                    form.Controls.Find("dtpQ", true).OfType<DateTimePicker>().Single().Value = DateTime.Today.AddYears(-1);
                    Call(form, "tsbSearch_Click", null, EventArgs.Empty);
                    DataGridView grid = form.Controls.Find("dgvJkqq", true).OfType<DataGridView>().Single();
                    grid.ClearSelection();
                    // Selection is cleared first, so only the last row holding a value that starts
                    // with 120.5 is selected for 扣款.
                    grid.Rows.Cast<DataGridViewRow>().Last(r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value).StartsWith("120.5"))).Selected = true;
                    Call(form, "tsbKk_Click", null, EventArgs.Empty);
                }
            });
            Assert.Contains("frmOkMsg: 扣款成功！", ui.Messages);
            // Queries the taxpayer's unpaid items; the paid 120.50 must no longer appear among
            // them.
            FxResult unpaid = new FxSoap().Submit_Request("C00.JK.ZSJK.nsrwqjcx", JSoapService.Compress("<taxML><djxh>" + Djxh + "</djxh></taxML>"));
            Assert.DoesNotContain("<ybtse>120.50</ybtse>", unpaid.Value);
        }
    }
}
