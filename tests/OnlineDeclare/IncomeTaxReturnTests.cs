/*
 * Exercises the corporate income tax forms in place, reaching their private handlers, fields and
 * sheets through reflection. Sheet switches a form to one report by its Tag. SaveAndReopen types
 * triples of row, column and text, saves, then reads every cell of a fresh instance, so the values
 * that come back are the stored ones. Other tests call the forms' request builders and submit the
 * output through FxSoap, or trace a form's formulas from typed cells to the results. Each test
 * starts from its own StartingDbCopy and a fresh A-kind profile. Tests that change global state
 * restore it or clear it in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.Remote;
using Xunit;

namespace Pelbevio.eTax.Tests.ODIncomeTax
{
    /// <summary>
    /// The corporate income tax returns of 国税申报 (report categories 1440, 421, 422, 423): each form opens its sheets from
    /// the report rows and layouts, saves what is typed, shows it again when opened anew, checks a wrong figure, and its
    /// request (built from the request templates) is taken by the stand-in bureau.
    /// </summary>
    [Collection("TaxBureau")]
    public class IncomeTaxReturnTests : IDisposable
    {
        /// <summary>
        /// xUnit builds one instance per test, so each test opens its own database copy and
        /// disposes it.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// Captured before the constructor body runs, so Dispose restores the profile that was in
        /// place before this test.
        /// </summary>
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public IncomeTaxReturnTests()
        {
            // The profile marks the taxpayer as filing both prepayment and annual returns of kind
            // A. Some tests change its fields; the next test's constructor replaces the whole
            // object.
            PublicInfo.Sys_Comp = new Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", NSRLB = 1, HYDM = "6510", HYDMMX = "6510", FxDjxh = "10112301000000000001",
                FxZgswjDm = "12301020000", FxZcdzxzqhszDm = "230102", FxJdxzDm = "230102001", FxZgswskfjDm = "12301020100", G3_djxh = "10112301000000000001",
                ZGSWJG = "12301000000", SFSDS = 1, QYSDSYJLB = "A", QYSDSYJBZ = 1, SFSDSNB = 1, QYSDSNLB = "A", QYSDSN_A_KJLX = 1, OD_SB_SBFS = 1, CIsDefault = 1, FxFddbrhfzrhyzxm = "张三"
            };
        }

        public void Dispose()
        {
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        /// <summary>
        /// Looks up a public or non-public instance method and returns what it returns, such as the
        /// FxResult of LoadQingceNew or the request string of GetBwData.
        /// </summary>
        private static object Invoke(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>the sheet of report bdh, made active as a click on its tab makes it (its layout and saved data load)</summary>
        private static SheetView Sheet(Form form, int bdh)
        {
            // The sheet is matched by its Tag converted to int. First throws if no sheet carries
            // bdh.
            FpSpread fp = (FpSpread)form.GetType().GetField("fpSpread1", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
            SheetView sv = fp.Sheets.Cast<SheetView>().First(s => Convert.ToInt32(s.Tag) == bdh);
            if (fp.ActiveSheet != sv)
            {
                // bIsClickSheet is set before ActiveSheet changes, so the form handles the switch
                // as a tab click. A sheet that is already active is left as it is.
                form.GetType().GetField("bIsClickSheet", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(form, true);
                fp.ActiveSheet = sv;
            }
            // The sheet is looked up again after the switch, so the caller gets whichever sheet
            // carries that Tag now.
            return fp.Sheets.Cast<SheetView>().First(s => Convert.ToInt32(s.Tag) == bdh);
        }

        /// <summary>
        /// opens the form, types the cells of report bdh (row, column, text triples) and saves; then opens the form anew
        /// and returns that sheet's texts
        /// </summary>
        private static Func<int, int, string> SaveAndReopen(UiRun ui, Func<Form> make, int bdh, params object[] cells)
        {
            // The keys join row and column with a slash, as in "3/3".
            Dictionary<string, string> read = new Dictionary<string, string>();
            ui.Run(() =>
            {
                Form form = make();
                form.Show();
                Application.DoEvents();
                SheetView sv = Sheet(form, bdh);
                // cells is read in triples, so its length must be a multiple of three, and the
                // items must be int, int and string or the casts throw.
                for (int i = 0; i < cells.Length; i += 3)
                {
                    sv.Cells[(int)cells[i], (int)cells[i + 1]].Text = (string)cells[i + 2];
                }
                // The save handler is called directly, then the form is closed and replaced, so
                // nothing read below comes from the edited instance.
                Invoke(form, "tsbSave_Click", null, EventArgs.Empty);
                form.Close();
                form = make();
                form.Show();
                Application.DoEvents();
                sv = Sheet(form, bdh);
                // Every cell is copied before Close, because the returned function is called after
                // the form is gone.
                for (int r = 0; r < sv.RowCount; r++)
                    for (int c = 0; c < sv.ColumnCount; c++)
                        read[r + "/" + c] = sv.Cells[r, c].Text;
                form.Close();
            }, 120000);
            // Asking for a cell outside the sheet throws KeyNotFoundException.
            return (r, c) => read[r + "/" + c];
        }

        private static string Node(string xml, string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // SelectSingleNode returns null when nothing matches, so a missing element ends the
            // test with NullReferenceException.
            return doc.SelectSingleNode(xpath).InnerText;
        }

        [Fact]
        public void AnnualReturnASavesShowsAgainChecksItsBasicInformationAndCorrectsAFiledReturn()
        {
            UiRun ui = new UiRun();
            // Rows 3 and 4 of sheet 40100000 take 1000 and 600 in column 3, and they read back
            // with two decimals.
            Func<int, int, string> cell = SaveAndReopen(ui, () => new frmOD_SD_A_N(), 40100000, 3, 3, "1000", 4, 3, "600");
            Assert.Contains("frmOkMsg: 保存成功!", ui.Messages);
            Assert.Equal("1000.00", cell(3, 3));
            Assert.Equal("600.00", cell(4, 3));

            // A000000 without its 101 type code is refused with the code's message.
            ui.Run(() =>
            {
                using (frmOD_SD_A_N form = new frmOD_SD_A_N())
                {
                    form.Show();
                    Application.DoEvents();
                    // Only the sheet switch happens, with nothing typed, so the save checks an
                    // empty 101 code.
                    Sheet(form, 40000003);
                    Invoke(form, "tsbSave_Click", null, EventArgs.Empty);
                }
            }, 120000);
            Assert.Contains(ui.Messages, m => m.Contains("101纳税申报企业类型（填写代码）不能为空！"));
            // The refused save leaves no stored record of report 40000003 for the year.
            Assert.Null(BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000003, OD_SB_Date.YearString));

            // The form's 申报 corrects the year's filed return: it finds its voucher, sends the schedules (10069) and the
            // corrected return (10086 around the saved reports).
            FxResult filed = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.Qysds2014NdA", "<taxML><skssqq>" + OD_SB_Date.YearStartString + "</skssqq><skssqz>"
                + OD_SB_Date.YearEndString + "</skssqz><ybtse>0</ybtse></taxML>", EnumMonthSeasonYear.Y);
            Assert.True(filed.Flag, filed.Value);
            ui.Run(() =>
            {
                using (frmOD_SD_A_N form = new frmOD_SD_A_N())
                {
                    form.Show();
                    Application.DoEvents();
                    Invoke(form, "gzsbDeclare_Click_Click", null, EventArgs.Empty);
                }
            }, 120000);
            Assert.Contains("frmOkMsg: 申报成功！(请进入申报管理--税费缴纳模块进行扣款)", ui.Messages);
        }

        [Fact]
        public void AnnualReturnAReportsShowAgainTheEnterpriseNameAndTheSharesSaved()
        {
            // both reports chosen through 选择报表
            foreach (int bdh in new[] { 40000002, 40000024 })
                BLLInstance.CreateOD_BB_BXXSel().Add(new OD_BB_BXXSel { NSRSBH = TaxBureauServer.Nsrsbh, UISZDM = 1440, BDH = bdh, SSSQ = OD_SB_Date.YearString });
            // 受控外国企业信息报告表: the enterprise name (row 6) was stored in the taxpayer-number field and lost.
            UiRun ui = new UiRun();
            // Row 4 holds the filer and row 6 the foreign enterprise. Name and number at columns 2
            // and 8 must reopen unchanged.
            Func<int, int, string> cell = SaveAndReopen(ui, () => new frmOD_SD_A_N(), 40000002, 4, 2, "示例纳税人有限公司", 4, 8, TaxBureauServer.Nsrsbh,
                6, 2, "示例境外有限公司", 6, 8, "912301000000000099", 9, 2, "美元");
            Assert.Equal("示例境外有限公司", cell(6, 2));
            Assert.Equal("912301000000000099", cell(6, 8));

            // 资产划转 (划转双方为关系2): the 划入方 share (column 6) reopened overwritten by its start date (column 7).
            Dictionary<string, string> read = new Dictionary<string, string>();
            ui.Run(() =>
            {
                Form form = new frmOD_SD_A_N();
                form.Show();
                Application.DoEvents();
                SheetView sv = Sheet(form, 40000024);
                sv.Cells[4, 2].Text = TaxBureauServer.Nsrsbh;
                sv.Cells[6, 2].Text = "912301000000000099";
                // This cell takes Value 1 rather than text.
                sv.Cells[8, 2].Value = 1;
                sv.Cells[14, 3].Text = "张三";
                sv.Cells[14, 4].Text = "40";
                sv.Cells[14, 6].Text = "60";
                Invoke(form, "tsbSave_Click", null, EventArgs.Empty);
                form.Close();
                form = new frmOD_SD_A_N();
                form.Show();
                Application.DoEvents();
                sv = Sheet(form, 40000024);
                read["name"] = sv.Cells[14, 3].Text;
                read["hcf"] = sv.Cells[14, 4].Text;
                read["hrf"] = sv.Cells[14, 6].Text;
                form.Close();
            }, 120000);
            Assert.Equal("张三", read["name"]);
            Assert.Equal("40", read["hcf"]);
            // The share typed "60" in column 6 reopens as "60.00", while "40" in column 4 reopens
            // as typed.
            Assert.Equal("60.00", read["hrf"]);
        }

        [Fact]
        public void AnnualReturnAAndTheLiquidationSheetsComputeTheFormulasTheyPrint()
        {
            string[] annual = null, liquidation = null;
            new UiRun().Run(() =>
            {
                using (frmOD_SD_A_N form = new frmOD_SD_A_N())
                {
                    form.Show();
                    Application.DoEvents();
                    // A100000 line n at row n + 2: 1 and 2 (13 利润总额 40000), 15 and 16 the adjustments, 21 the loss made good, 24 the rate
                    SheetView sv = Sheet(form, 40100000);
                    foreach (var typed in new[] { Tuple.Create(3, "100000"), Tuple.Create(4, "60000"), Tuple.Create(17, "5000"), Tuple.Create(18, "1000"), Tuple.Create(23, "4000"), Tuple.Create(26, "0.25") })
                        sv.Cells[typed.Item1, 3].Text = typed.Item2;
                    annual = new[] { sv.Cells[21, 3].Text, sv.Cells[25, 3].Text, sv.Cells[27, 3].Text };
                    form.Close();
                }
                using (frmOD_JMQYQSSDS form = new frmOD_JMQYQSSDS())
                {
                    form.Show();
                    Application.DoEvents();
                    // 主表 line 1 (row 5); line 13 (11×12) at row 17 with the rate line 12 names
                    SheetView zb = Sheet(form, 6001);
                    zb.Cells[5, 5].Text = "5000";
                    string tax = zb.Cells[17, 5].Text;
                    // 资产处置损益明细表 line n at row n + 4: 存货 (9) and 固定资产 (17) with 账面价值, 计税基础, 可变现价值
                    SheetView sv = Sheet(form, 6002);
                    // Row 13 (存货) has no 账面价值. Its 计税基础 is 2000 and its 可变现价值 1500, so its loss is
                    // 1500 − 2000 = −500.
                    sv.Cells[13, 3].Text = "2000";
                    sv.Cells[13, 4].Text = "1500";
                    sv.Cells[21, 2].Text = "8000";
                    sv.Cells[21, 3].Text = "7000";
                    sv.Cells[21, 4].Text = "10000";
                    // Row 21 gives 10000 − 7000 = 3000. Row 36 sums 计税基础 as 2000 + 7000 = 9000 and
                    // the result column as 3000 − 500 = 2500.
                    liquidation = new[] { tax, sv.Cells[21, 5].Text, sv.Cells[36, 3].Text, sv.Cells[36, 5].Text };
                    form.Close();
                }
            }, 120000);
            // 19 = 13-14+15-16-17+18, 23 = 19-20-21-22, 25 = 23×24
            Assert.Equal(new[] { "44000.00", "40000.00", "10000.00" }, annual);
            // 13 = 11×25%; 4 = 3-2; 合计 of 计税基础 and of 资产处置损益
            Assert.Equal(new[] { "1250.00", "3000.00", "9000.00", "2500.00" }, liquidation);
        }

        [Fact]
        public void AnnualReturnAsAdjustmentScheduleTakesTheRealEstateLineFromA105010()
        {
            // A105010 line 21 (row 24): 税收金额 1000, 纳税调整金额 -300; A105000's 提取 puts them on its line 40 (row 43):
            // 税收金额 1000, 调增 0, 调减 300 (it gave the 税收金额 as the 调减, 1000).
            foreach (int bdh in new[] { 40105000, 40105010 })
                BLLInstance.CreateOD_BB_BXXSel().Add(new OD_BB_BXXSel { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, UISZDM = 1440, BDH = bdh, SSSQ = OD_SB_Date.YearString });
            string[] line40 = null;
            new UiRun().Run(() =>
            {
                using (frmOD_SD_A_N form = new frmOD_SD_A_N())
                {
                    form.Show();
                    Application.DoEvents();
                    SheetView sv = Sheet(form, 40105010);
                    sv.Cells[24, 2].Text = "1000";
                    sv.Cells[24, 3].Text = "-300";
                    // The save comes before the switch to A105000 and its extraction.
                    Invoke(form, "tsbSave_Click", null, EventArgs.Empty);
                    sv = Sheet(form, 40105000);
                    Invoke(form, "tsbExtract_Click", null, EventArgs.Empty);
                    // Columns 3, 4 and 5 of row 43 hold 税收金额, 调增 and 调减. A −300 adjustment is
                    // expected to appear as 300 under 调减, with 0 under 调增.
                    line40 = new[] { sv.Cells[43, 3].Text, sv.Cells[43, 4].Text, sv.Cells[43, 5].Text };
                    form.Close();
                }
            }, 120000);
            // The texts are parsed as decimals, so "300" and "300.00" compare equal.
            Assert.Equal(new[] { 1000m, 0m, 300m }, line40.Select(t => decimal.Parse(t)).ToArray());
        }

        [Fact]
        public void ReliefScheduleKeepsASectionsOnlyLineWhenItsRemoveIsRefused()
        {
            // A107020: sections 1 and 2 hold one line each (rows 6 and 8, 小计 rows 7 and 9); a remove click on a 小计 row is
            // refused and leaves the typed line as it was (the refused remove wrote the section's empty sums over it).
            BLLInstance.CreateOD_BB_BXXSel().Add(new OD_BB_BXXSel { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, UISZDM = 1440, BDH = 40000012, SSSQ = OD_SB_Date.YearString });
            UiRun ui = new UiRun();
            string[] kept = null;
            ui.Run(() =>
            {
                using (frmOD_SD_A_N form = new frmOD_SD_A_N())
                {
                    form.Show();
                    Application.DoEvents();
                    SheetView sv = Sheet(form, 40000012);
                    sv.Cells[6, 6].Text = "1000";
                    sv.Cells[6, 7].Text = "400";
                    sv.Cells[8, 6].Text = "2000";
                    // Rows 7 and 9 are the 小计 rows. Each button click on column 2 of them must
                    // raise the info message once, two in all.
                    foreach (int row in new[] { 7, 9 })
                        Invoke(form, "fpSpread1_ButtonClicked", null, new EditorNotifyEventArgs(null, null, row, 2));
                    kept = new[] { sv.Cells[6, 6].Text, sv.Cells[6, 7].Text, sv.Cells[8, 6].Text };
                    form.Close();
                }
            }, 120000);
            Assert.Equal(2, ui.Messages.Count(m => m == "frmInfoMsg: 最后一行不能删除！"));
            // The typed lines must survive both refused removes, compared as decimals.
            Assert.Equal(new[] { 1000m, 400m, 2000m }, kept.Select(t => decimal.Parse(t)).ToArray());
        }

        [Fact]
        public void FilingListOfAnAnnualFilingMonthCarriesTheAnnualReturnOfTheTaxpayersKindAndLeavesThePrepaymentMonthly()
        {
            // February of next year is asked (declared in March): the annual return of this year is due with the month's prepayment.
            string month = OD_SB_Date.MonthString, year = DateTime.Now.Year.ToString();
            // The asked month is moved to February of next year. The finally block restores it and
            // clears the shared list, so later tests see neither change.
            OD_SB_Date.MonthString = (DateTime.Now.Year + 1) + "-2";
            try
            {
                foreach (string nsrsbh in new[] { TaxBureauServer.Nsrsbh, "912301000000000020" })
                {
                    PublicInfo.Sys_Comp.NSRSBH = nsrsbh;
                    // FxDjxh is "101" followed by the taxpayer number without its first character.
                    PublicInfo.Sys_Comp.FxDjxh = "101" + nsrsbh.Substring(1);
                    FxResult listed = null;
                    new UiRun().Run(() =>
                    {
                        using (frmODFxExtract form = new frmODFxExtract())
                            listed = (FxResult)Invoke(form, "LoadQingceNew");
                    });
                    Assert.True(listed.Flag, listed.Value);
                    string kind = nsrsbh == TaxBureauServer.Nsrsbh ? "A" : "B";
                    // After the list loads, the profile's income tax flags read 1 and both kinds
                    // match the taxpayer: A for TaxBureauServer.Nsrsbh and B for the other number.
                    Assert.Equal(new[] { 1, 1, 1 }, new[] { PublicInfo.Sys_Comp.SFSDS, PublicInfo.Sys_Comp.SFSDSNB, PublicInfo.Sys_Comp.QYSDSYJBZ });
                    Assert.Equal(kind + kind, PublicInfo.Sys_Comp.QYSDSYJLB + PublicInfo.Sys_Comp.QYSDSNLB);
                    // The code of the annual return differs by kind, and Single requires exactly
                    // one such entry in the list.
                    FxSbqcxx annual = FxObjTemp.pubFxSbqcxx.Single(q => q.YzpzzlDm == (kind == "A" ? "BDA0610994" : "BDA0610779"));
                    // The annual entry spans the first to the last day of the current year.
                    Assert.Equal(year + "-01-01/" + year + "-12-31", annual.Skssqq + "/" + annual.Skssqz);
                }
            }
            finally
            {
                OD_SB_Date.MonthString = month;
                FxObjTemp.pubFxSbqcxx = new List<FxSbqcxx>();
            }

            // 纳税申报's annual check reads the list of the year's reports: with none saved it names the unsaved must reports.
            PublicInfo.Sys_Comp.NSRSBH = TaxBureauServer.Nsrsbh;
            PublicInfo.Sys_Comp.FxDjxh = "10112301000000000001";
            PublicInfo.Sys_Comp.QYSDSNLB = "A";
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                using (frmOD_SB_Declare form = new frmOD_SB_Declare())
                {
                    // The year option and 所得税 are chosen before the declare handler runs, so the
                    // check covers the year's income tax reports.
                    form.Controls.Find("rbYear", true).OfType<RadioButton>().Single().Checked = true;
                    form.Controls.Find("cmbShuizhong", true).OfType<ComboBox>().Single().SelectedItem = "所得税";
                    form.tsbDeclare_Click(null, EventArgs.Empty);
                }
            }, 120000);
            Assert.Contains("frmWarnMsg: 您有必报表没有保存,请保存后再申报！", ui.Messages);
        }

        [Fact]
        public void FilingListCarriesTheBranchOfficesAnnualReturnOnceTheExtractionFoundItDue()
        {
            // 提取's 分支机构年报 step marks the return due when the bureau answers its opening figures; the tree lists it.
            new OD_SB_Config().SetValue(EnumOD_SB_Config.FZJGNB_SQBZ, "Y");
            new UiRun().Run(() => { using (var tree = new Pelbevio.eTax.OnlineDeclareModule.ODBootTree2View()) tree.ConstructFxQingce(); });
            Assert.Contains(FxObjTemp.pubFxSbqcxx, q => q.YzpzzlDm == "BDA0611039");
            // The shared list is emptied so later tests start without the branch return.
            FxObjTemp.pubFxSbqcxx = new List<FxSbqcxx>();
        }

        [Fact]
        public void OverdueDeclareWindowsAnnualCheckLoadsTheYearsReportListBeforeItReadsIt()
        {
            // 逾期申报's declare window with 年报 chosen loads the year's report list before its annual check reads it (it failed
            // with 审核出错 and filed anyway): with none saved it names the unsaved must reports, and its list shows each report's name.
            PublicInfo.AssemblyVersion = Pelbevio.eTax.BootModule.AssemblyInfo.AssemblyVersion;
            UiRun ui = new UiRun();
            string name = null;
            ui.Run(() =>
            {
                using (frmOD_SB_DeclareYQ form = new frmOD_SB_DeclareYQ())
                {
                    form.Controls.Find("cmbShuizhong", true).OfType<ComboBox>().Single().SelectedItem = "所得税";
                    form.Controls.Find("rbYear", true).OfType<RadioButton>().Single().Checked = true;
                    form.tsbDeclare_Click(null, EventArgs.Empty);
                    // The first row's second column is expected to show the report's name with its
                    // full title in parentheses.
                    name = (string)form.Controls.Find("dgvBXX", true).OfType<DataGridView>().Single().Rows[0].Cells[1].Value;
                }
            }, 120000);
            Assert.Contains("frmWarnMsg: 您有必报表没有保存,请保存后再申报！", ui.Messages);
            Assert.Equal("封面(企业所得税年度纳税申报表（A类）封面)", name);
        }

        [Fact]
        public void OverdueReturnAKeepsItsSheetsUnderTheQuarterItsDeclareWindowLooksIn()
        {
            // 逾期申报's A form set no period: its sheets went under an empty one, and its declare window found none saved.
            UiRun ui = new UiRun();
            // The overdue form gets an explicit period before its sheets open. The report is then
            // expected to be stored under OD_SB_Date.SeasonString.
            SaveAndReopen(ui, () => new frmOD_SD_A_YJYQ { SSSQStr = "2026-05-01", SSSZStr = "2026-05-31" }, 516, 3, 1, "按照实际利润额预缴", 4, 1, "一般企业",
                7, 6, "100000", 8, 6, "80000", 30, 1, "是", 30, 3, "否", 31, 1, "否", 33, 1, "10", 33, 5, "10", 34, 1, "100", 34, 5, "100", 35, 1, "否", 35, 5, "是");
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            Assert.NotNull(BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 516, OD_SB_Date.SeasonString));
        }

        [Fact]
        public void WithholdingReportDeleteLineKeepsItsHeaderRows()
        {
            // With a line added, 删除行 on the 扣缴企业所得税报告表 (512) in its heading row removed the heading row.
            foreach (string sq in new[] { OD_SB_Date.MonthString, OD_SB_Date.SeasonString })
                BLLInstance.CreateOD_BB_BXXSel().Add(new OD_BB_BXXSel { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, UISZDM = 421, BDH = 512, SSSQ = sq });
            List<string> seen = new List<string>();
            new UiRun().Run(() =>
            {
                // The same steps run on the monthly prepayment form and on the overdue form. Both
                // must end the same way.
                foreach (Form form in new Form[] { new frmOD_SD_A_YJ(EnumMonthSeasonYear.Month), new frmOD_SD_A_YJYQ { SSSQStr = "2026-05-01", SSSZStr = "2026-05-31" } })
                {
                    form.Show();
                    Application.DoEvents();
                    SheetView sv = Sheet(form, 512);
                    Invoke(form, "tsbAddLine_Click", null, EventArgs.Empty);
                    // Row 6, column 0 is the heading row that reads 纳税人识别号. Deleting from it must
                    // leave the row count at 14 and the heading in place.
                    sv.SetActiveCell(6, 0);
                    Invoke(form, "tsbDeleteLine_Click", null, EventArgs.Empty);
                    seen.Add(sv.RowCount + " " + sv.Cells[6, 0].Text);
                    form.Close();
                }
            }, 120000);
            Assert.Equal(new[] { "14 纳税人识别号", "14 纳税人识别号" }, seen);
        }

        [Fact]
        public void PrepaymentReturnASavesShowsAgainRefusesANegativeTaxAndItsRequestIsTaken()
        {
            UiRun ui = new UiRun();
            Func<Form> make = () => new frmOD_SD_A_YJ(EnumMonthSeasonYear.Month);
            // The triples fill 516's choices, lines and yes/no cells; rows 7 to 21 of column 6
            // carry the amounts.
            Func<int, int, string> cell = SaveAndReopen(ui, make, 516, 3, 1, "按照实际利润额预缴", 4, 1, "一般企业", 7, 6, "100000", 8, 6, "60000", 9, 6, "40000", 15, 6, "40000", 17, 6, "10000",
                21, 6, "10000", 30, 1, "否", 30, 3, "否", 31, 1, "否", 33, 1, "350", 33, 5, "400", 34, 1, "100", 34, 5, "120", 35, 1, "否", 35, 5, "否");
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            Assert.Equal("100000.00", cell(7, 6));
            Assert.Equal("否", cell(30, 1));
            Assert.Equal("350", cell(33, 1));

            // line 11 below zero is refused
            ui.Run(() =>
            {
                Form form = make();
                form.Show();
                Application.DoEvents();
                Sheet(form, 516).Cells[17, 6].Text = "-5";
                Invoke(form, "tsbSave_Click", null, EventArgs.Empty);
                form.Close();
            }, 120000);
            Assert.Contains("frmWarnMsg: 所得税月（季）度预缴纳税申报表（A类）第11行必须大于等于0.00", ui.Messages);

            // The request the form builds from HXZGSB10122Request.xml carries the saved lines; the bureau takes the amount due.
            string request = null;
            ui.Run(() =>
            {
                Form form = make();
                // GetBwData takes eight arguments here, among them the month setting, the
                // taxpayer's FxDjxh, the return code and "11". The XPaths below count child
                // elements by position.
                request = (string)Invoke(form, "GetBwData", EnumMonthSeasonYear.月, "", "", "sbcwgz", PublicInfo.Sys_Comp.FxDjxh, "", "BDA0611033", "11");
                form.Dispose();
            });
            Assert.Equal("100000", Node(request, "taxML/qysdsczzsyjdSbbdxxVO/A200000Ywbd/sbbxxForm/*[1]"));
            Assert.Equal("10000", Node(request, "taxML/qysdsczzsyjdSbbdxxVO/A200000Ywbd/sbbxxForm/*[15]"));
            // The request carries no A201010Ywbd element.
            Assert.Null(new XmlDocument { InnerXml = request }.SelectSingleNode("//A201010Ywbd"));
            FxResult taken = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.Qysds2018YjdA", request, EnumMonthSeasonYear.月);
            Assert.True(taken.Flag, taken.Value);
            Assert.Equal("10000.00", Node(taken.Value, "taxML/ybtse"));
        }

        [Fact]
        public void PrepaymentReturnBSavesShowsAgainAndItsRequestCarriesTheLines()
        {
            // Kind B makes 纳税申报 offer the B set.
            PublicInfo.Sys_Comp.QYSDSYJLB = "B";
            UiRun ui = new UiRun();
            Func<Form> make = () => new frmOD_SD_B_YJN { MonthSeasonYear = EnumMonthSeasonYear.Month };
            Func<int, int, string> cell = SaveAndReopen(ui, make, 581, 3, 1, "核定应税所得率（能核算收入总额的）", 5, 4, "100000", 23, 1, "350", 23, 3, "400",
                24, 1, "100", 24, 3, "120", 25, 1, "否", 25, 3, "否");
            Assert.Equal("100000.00", cell(5, 4));
            Assert.Equal("否", cell(25, 3));

            string request = null;
            ui.Run(() =>
            {
                Form form = make();
                // The B request carries column 4 of row 5 as the fifth field of its line form and
                // the taxpayer number as the first field of nsrxxFrom.
                request = (string)Invoke(form, "GetBwData", EnumMonthSeasonYear.Month, "", "", "", PublicInfo.Sys_Comp.FxDjxh, "", "BDA0611038", "11");
                form.Dispose();
            });
            Assert.Equal("100000", Node(request, "//qysdsyddhndnssbbblFrom/*[5]"));
            Assert.Equal(PublicInfo.Sys_Comp.NSRSBH, Node(request, "//nsrxxFrom/*[1]"));

            // 纳税申报 lists the B set the form opens (581, not the 2015 and 2018 versions) and declares the saved return.
            List<int> listed = null;
            ui.Run(() =>
            {
                using (frmOD_SB_Declare form = new frmOD_SB_Declare())
                {
                    form.Controls.Find("rbMonth", true).OfType<RadioButton>().Single().Checked = true;
                    form.Controls.Find("cmbShuizhong", true).OfType<ComboBox>().Single().SelectedItem = "所得税";
                    // LstReport is read before declaring, and it must hold report 581 alone.
                    listed = form.LstReport.Select(r => r.OD_BB_BXX.BDH).ToList();
                    form.tsbDeclare_Click(null, EventArgs.Empty);
                }
            }, 120000);
            Assert.Equal(new[] { 581 }, listed);
            Assert.Contains("frmOkMsg: 申报成功！(请进入申报管理--税费缴纳模块进行扣款)", ui.Messages);
        }

        [Fact]
        public void PrepaymentReturnBSaveAllStoresTheReturnSheet()
        {
            // 全部保存 stored only the 2015 sheet (580) and cleared the editing flag of the 581 return it opens.
            PublicInfo.Sys_Comp.QYSDSYJLB = "B";
            UiRun ui = new UiRun();
            string shown = null;
            ui.Run(() =>
            {
                Form form = new frmOD_SD_B_YJN { MonthSeasonYear = EnumMonthSeasonYear.Month };
                form.Show();
                Application.DoEvents();
                SheetView sv = Sheet(form, 581);
                sv.Cells[3, 1].Text = "核定应税所得率（能核算收入总额的）";
                sv.Cells[5, 4].Text = "100000";
                // 全部保存 replaces the single save. The reopened form must still show row 5's amount.
                Invoke(form, "tsbSaveAll_Click", null, EventArgs.Empty);
                form.Close();
                form = new frmOD_SD_B_YJN { MonthSeasonYear = EnumMonthSeasonYear.Month };
                form.Show();
                Application.DoEvents();
                shown = Sheet(form, 581).Cells[5, 4].Text;
                form.Close();
            }, 120000);
            Assert.Contains("frmOkMsg: 全部保存成功！", ui.Messages);
            Assert.Equal("100000.00", shown);
        }

        [Fact]
        public void BranchAnnualReturnSavesShowsAgainAndPacksItsLines()
        {
            UiRun ui = new UiRun();
            // Rows 19, 27 and 28 of column 6, and rows 7, 8 and 21, are typed and saved in one
            // run.
            Func<int, int, string> cell = SaveAndReopen(ui, () => new frmOD_SDS_NB_FZJG(), 543, 19, 6, "5000", 27, 6, "3000", 28, 6, "2000",
                7, 6, "100", 8, 6, "200", 21, 6, "1400");
            Assert.Contains("frmOkMsg: 保存成功!", ui.Messages);
            Assert.Equal("5000.00", cell(19, 6));
            Assert.Equal("2000.00", cell(28, 6));
            Assert.Equal("100.00", cell(7, 6));
            Assert.Equal("1400.00", cell(21, 6));

            // SB_PackData_FZJG builds the yearly request outside the form. Rows 19, 27 and 28 are
            // expected at positions 13, 24 and 25, and rows 7, 8 and 21 in elements h1, h2 and
            // h14.
            string request = new SB_PackData_FZJG().GetBwData(EnumMonthSeasonYear.Year);
            Assert.Equal("5000", Node(request, "//qysdsyjdyjnssbbal/sbbxxForm/*[13]"));
            Assert.Equal("3000", Node(request, "//qysdsyjdyjnssbbal/sbbxxForm/*[24]"));
            Assert.Equal("2000", Node(request, "//qysdsyjdyjnssbbal/sbbxxForm/*[25]"));
            Assert.Equal("100", Node(request, "//qysdsyjdyjnssbbal/sbbxxForm/h1"));
            Assert.Equal("200", Node(request, "//qysdsyjdyjnssbbal/sbbxxForm/h2"));
            Assert.Equal("1400", Node(request, "//qysdsyjdyjnssbbal/sbbxxForm/h14"));
        }
    }
}
