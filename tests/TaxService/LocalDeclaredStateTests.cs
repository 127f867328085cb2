/*
 * Drives the 地税申报 WinForms forms on a per-test copy of the starting database, with the bureau
 * reached through the TaxBureauServer collection fixture. The constructor replaces the static
 * PublicInfo.Sys_Comp with a fixed taxpayer, and Dispose restores it before dropping the database
 * copy. Each test shows a form inside UiRun, types into its FarPoint sheet and calls the form's
 * private click handlers by reflection. It then asserts on the messages UiRun collected, on
 * records read back through BLLInstance, or on what the bureau returns through DsSoap.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Pelbevio.eTax.Tests.Remote;
using Xunit;

namespace Pelbevio.eTax.Tests.TaxService
{
    /// <summary>
    /// 地税申报 after declaring: the statements' declaration carries their saved figures for their period; 印花税 sums its
    /// 合计 row, stays locked once declared (also after 申报查询 has taken the bureau's feedback), its second declaration of
    /// the period is refused, and 申报查询 names the row's tax (营业税 by the general return declared).
    /// </summary>
    [Collection("TaxBureau")]
    public class LocalDeclaredStateTests : IDisposable
    {
        /// <summary>
        /// Used as both FxDjxh and G3_djxh of the taxpayer and as the DJXH of every row the tests
        /// insert, so the forms find those rows under the company they load.
        /// </summary>
        private const string Djxh = "10112301000000000001";
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own database copy,
        /// released in Dispose.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// Field initialisers run before the constructor body, so this holds the Sys_Comp that was
        /// current before the test replaced it.
        /// </summary>
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public LocalDeclaredStateTests()
        {
            // Every form reads the taxpayer from this static. NSRSBH comes from TaxBureauServer so
            // the bureau answers for the same taxpayer the forms declare.
            PublicInfo.Sys_Comp = new Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", HYDM = "1512", FxDjxh = Djxh, G3_djxh = Djxh, G3_nsrztDm = "03",
                FxZgswjDm = "12301000000", G3_zgswjDm = "12301000000", G3_lrrDm = "", ZGSWJG = "12301000000", OD_SB_SBFS = 1,
                G3_scjydlxdh = "0451-00000000", G3_fddbrsfzjhm = "230102198001010011", G3_fddbrsfzjlxDm = "201", G3_djzclxDm = "110",
                OD_SB_DLRMC = "", OD_SB_DLRDZ = "", CW_YJNBZ = 2
            };
        }

        public void Dispose()
        {
            // Restored first, so a later test never sees this test's taxpayer even if disposing
            // the database copy throws.
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        private static void Click(Form form, string handler)
        {
            // Calls a private instance handler with a null sender and empty EventArgs instead of
            // clicking a button. The handler must be non-public with that (object, EventArgs)
            // signature; otherwise GetMethod returns null and Invoke throws
            // NullReferenceException.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>opens the declare dialog for the tax kind and clicks its 申报 once it lists the reports</summary>
        private static void Declare(frmTS_SB_Declare dialog)
        {
            // The dialog is disposed as soon as 申报 has run, so later tests can open a new one.
            using (dialog)
            {
                dialog.Show();
                // Pumps messages until the dialog's report list is filled, at most 100 rounds. If
                // the list is still empty after that, 申报 is clicked anyway and the assertions on
                // UiRun's messages catch the result.
                for (int i = 0; i < 100 && dialog.LstReport.Count == 0; i++) Application.DoEvents();
                Click(dialog, "tsbDeclare_Click");
            }
        }

        private static string DeclaredContent(string pzxh)
        {
            // Asks the bureau for the content it stored under the voucher number, with the taxML
            // request compressed as the service expects. A failing Flag fails the test and shows
            // the answer's Value.
            DsResult detail = new DsSoap().Submit_Request("SJJZ.SB.SBMXXXCX.Commom", SB_CompressStr.Compress("<taxML><pzxh>" + pzxh + "</pzxh></taxML>"));
            Assert.True(detail.Flag, detail.Value);
            return detail.Value;
        }

        [Fact]
        public void StatementsAreDeclaredWithTheirSavedFiguresForTheirQuarter()
        {
            // Runs twice: CW_LB 1 picks the statements with UISZDM 91 and expects the XQY tables,
            // and CW_LB 0 picks UISZDM 92 and expects the YBQY tables.
            foreach (int cwLb in new[] { 1, 0 })
            {
                PublicInfo.Sys_Comp.CW_LB = cwLb;
                // The season the statements are saved under; the declaration is later checked
                // against the same season's start and end.
                string sq = TS_SB_Date.SeasonString;
                // Only the statements marked IsMust == 1 get a saved row.
                foreach (TS_BB_BXX bxx in BLLInstance.CreateTS_BB_BXX().GetModelListAll().Where(b => b.UISZDM == (cwLb == 1 ? 91 : 92) && b.IsMust == 1))
                {
                    // A TS_BB_BSY row for the statement and season is added first, and its BXH is
                    // read back, because the statement's own table rows are keyed by that BXH.
                    BLLInstance.CreateTS_BB_BSY().Add(new TS_BB_BSY { DJXH = Djxh, NSRSBH = TaxBureauServer.Nsrsbh, BDH = bxx.BDH, SSSQ = sq, LRSJ = DateTime.Now, XMDM = "" });
                    int bxh = BLLInstance.CreateTS_BB_BSY().GetModel(Djxh, bxx.BDH, sq).BXH;
                    // Balance sheets (table names ending in Zcfzb) get NCYE 900 and QMYE 1000;
                    // every other statement gets BQJE 500 and SNJE 400. The assertions below look
                    // for 1000 and 500 in the declared content.
                    DbHelperSQL.ExecuteSql(bxx.BMC.EndsWith("Zcfzb") ? "INSERT INTO " + bxx.BMC + " (BXH, LC, NCYE, QMYE) VALUES (" + bxh + ", 1, 900, 1000)"
                        : "INSERT INTO " + bxx.BMC + " (BXH, LC, BQJE, SNJE) VALUES (" + bxh + ", 1, 500, 400)");
                }
                UiRun ui = new UiRun();
                ui.Run(() => Declare(new frmTS_SB_Declare { EnumTS_SB_SZ = EnumTS_SB_SZLB.财务报表 }));

                Assert.Contains("frmOkMsg: 申报成功！", ui.Messages);
                // the statements' answer is not parsed for a voucher: the bureau's latest declaration of the quarter is theirs
                DsResult voucher = new DsSoap().Submit_Request("SJJZ.SB.sbInit.Sbuuidcx", SB_CompressStr.Compress("<taxML><skssqq>" + TS_SB_Date.SeasonStartString
                    + "</skssqq><skssqz>" + TS_SB_Date.SeasonEndString + "</skssqz></taxML>"));
                // The first pzxh in the voucher query's answer is taken as the statements'
                // declaration; its content is then fetched from the bureau.
                string content = DeclaredContent(new XmlDocument { InnerXml = voucher.Value }.GetElementsByTagName("pzxh")[0].InnerText);
                Assert.Contains(cwLb == 1 ? "<TS_CW_XQY_Zcfzb>" : "<TS_CW_YBQY_Zcfzb>", content);
                Assert.Contains("<QMYE>1000</QMYE>", content);
                Assert.Contains("<BQJE>500</BQJE>", content);
                // The declared content must carry the season's first and last day as skssqq and
                // skssqz, side by side.
                Assert.Contains("<skssqq>" + TS_SB_Date.SeasonStartString + "</skssqq><skssqz>" + TS_SB_Date.SeasonEndString + "</skssqz>", content);
            }
        }

        [Fact]
        public void StampDutyTotalsStaysLockedOnceDeclaredShowsItsPeriodInTheFeedbackAndIsNotDeclaredTwice()
        {
            // The first day of last month. For example, on the 17th, AddDays(-16) moves to the
            // 1st, and AddMonths(-1) then moves back one month.
            DateTime month = DateTime.Today.AddDays(1 - DateTime.Today.Day).AddMonths(-1);
            // A 印花税 registration valid through 9999, with rate 0.0003 in SLHDWSE, so the form has
            // a levy item to compute and declare.
            DbHelperSQL.ExecuteSql("INSERT INTO TS_SFZRDXXB (DJXH, ZSXM_DM, ZSPM_DM, NSQX_DM, ZSDLFS_DM, YXBZ, RDYXQQ, RDYXQZ, SLHDWSE, RDPZUUID) VALUES ('"
                + Djxh + "', '10111', '101110101', '06', '0', 'Y', '2018-03-01', '9999-12-31', 0.0003, '101110101')");
            // The first and last day of that month as yyyyMMdd; they are handed to the second
            // declare dialog so it asks for the same period.
            string sqq = month.ToString("yyyyMMdd"), sqz = month.AddMonths(1).AddDays(-1).ToString("yyyyMMdd");
            // The 印花税 sheet is picked by its Tag, not by its position among the sheets.
            Func<frmTS_YHS, SheetView> sheet = f => f.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 21101001);
            string period = null;
            // When the form's 申报 opens the declare dialog, DeclareWhenListed clicks its 申报 once
            // the reports are listed.
            UiRun ui = new UiRun { OnOtherForm = f => { if (f is frmTS_SB_Declare) ResourceTaxReliefTests.DeclareWhenListed(f, () => { }); } };
            ui.Run(() =>
            {
                using (frmTS_YHS form = new frmTS_YHS())
                {
                    form.Show();
                    Application.DoEvents();
                    SheetView s = sheet(form);
                    // Three amounts are typed, and the 合计 cell at row 26, column 9 must show 60
                    // before saving.
                    s.Cells[12, 2].Text = "100000";
                    s.Cells[13, 2].Text = "40000";
                    s.Cells[16, 2].Text = "10000";
                    Assert.Equal(60m, Convert.ToDecimal(s.Cells[26, 9].Value));
                    // The return is saved before it is declared, so the declaration is built from
                    // the saved figures.
                    Click(form, "tsbSave_Click");
                    Click(form, "tsbDeclare_Click");
                    form.Close();
                }
                // the 申报反馈 of the declaration, its feedback not yet downloaded, shows the period's first and last day
                using (frmTS_SB_Feedback feedback = new frmTS_SB_Feedback { QJLSH = BLLInstance.CreateTS_SB_SBXX().GetModelList("SZLB=10111").Single().QJLSH })
                {
                    feedback.Show();
                    SheetView f = feedback.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().ActiveSheet;
                    // Row 2, columns 1 and 3 hold the period's start and end. They are compared
                    // later with the month formatted as yyyy年MM月dd日.
                    period = f.Cells[2, 1].Text + " " + f.Cells[2, 3].Text;
                    feedback.Close();
                }
                // 申报查询 takes the bureau's feedback and lists the declaration under its tax
                using (frmTS_SB_Result result = new frmTS_SB_Result())
                {
                    result.Show();
                    // UpdateFKXXALL must report success in taking the bureau's feedback before the
                    // query is run.
                    Assert.True(result.UpdateFKXXALL());
                    Click(result, "toolStripButton1_Click");
                    DataGridView grid = result.Controls.Find("dgvBXX", true).OfType<DataGridView>().Single();
                    // At least one listed row must name 印花税 in its SZ column.
                    Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => "印花税".Equals(r.Cells["SZ"].Value));
                    result.Close();
                }
                // Reopened after the feedback was taken, the form must still show the saved 60 and
                // the red fore colour at cell 0,0 that marks a declared, locked sheet.
                using (frmTS_YHS form = new frmTS_YHS())
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal(60m, Convert.ToDecimal(sheet(form).Cells[26, 9].Value));
                    Assert.Equal(Color.Red.ToArgb(), sheet(form).Cells[0, 0].ForeColor.ToArgb());
                    form.Close();
                }
            });
            UiRun again = new UiRun();
            // A second declaration of the same period goes through the declare dialog directly,
            // with the month's bounds set on it.
            again.Run(() => Declare(new frmTS_SB_Declare { EnumTS_SB_SZ = EnumTS_SB_SZLB.YHS, Yhs_sqq = sqq, Yhs_sqz = sqz }));

            Assert.Contains(ui.Messages, m => m.StartsWith("frmOkMsg: 申报成功！"));
            // The repeat must be refused with a warning whose text contains 不能重复申报.
            Assert.Contains(again.Messages, m => m.StartsWith("frmWarnMsg: 申报失败！") && m.Contains("不能重复申报"));
            Assert.Equal(month.ToString("yyyy年MM月dd日") + " " + month.AddMonths(1).AddDays(-1).ToString("yyyy年MM月dd日"), period);
            // The refused repeat must not leave a second 印花税 record behind.
            Assert.Single(BLLInstance.CreateTS_SB_SBXX().GetModelList("SZLB=10111"));
        }

        [Fact]
        public void FeedbackOfADeclarationNotYetPaidNamesItsTaxAndAmount()
        {
            // A declaration of category 10109 that is declared (SBBZ 1) with KKJE 1200; the
            // feedback sheet must name it 城市维护建设税 and show 1200.
            BLLInstance.CreateTS_SB_SBXX().Add(new DeclarationInfo { DJXH = Djxh, NSRSBH = TaxBureauServer.Nsrsbh, QJLSH = "Q1", SZLB = 10109, SBBZ = 1, SBRQ = DateTime.Now, KKJE = 1200 });
            UiRun ui = new UiRun();
            string shown = null;
            ui.Run(() =>
            {
                using (frmTS_SB_Feedback form = new frmTS_SB_Feedback { QJLSH = "Q1" })
                {
                    form.Show();
                    SheetView s = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().ActiveSheet;
                    // Row 5, column 1 holds the tax name, and row 10, column 3 holds the amount.
                    shown = s.Cells[5, 1].Text + " " + s.Cells[10, 3].Text;
                    form.Close();
                }
            });
            // no bank or account yet: the form shows them empty rather than failing ("加载出错")
            Assert.DoesNotContain(ui.Messages, m => m.Contains("加载出错"));
            Assert.Equal("城市维护建设税 1200", shown);
        }

        [Fact]
        public void DeclaredBusinessTaxIsNamedByTheReturnDeclared()
        {
            // recorded as the declare dialog records the general 营业税 return: its category 10103, 凭证种类 203
            BLLInstance.CreateTS_SB_SBXX().Add(new DeclarationInfo { DJXH = Djxh, NSRSBH = TaxBureauServer.Nsrsbh, QJLSH = "Q3", SZLB = 10103, PZZL_DM = "203", SSSQ = TS_SB_Date.MonthString, SBBZ = 1, SBRQ = DateTime.Now });
            string listed = null, feedback = null;
            new UiRun().Run(() =>
            {
                using (frmTS_SB_Result result = new frmTS_SB_Result())
                {
                    result.Show();
                    Click(result, "toolStripButton1_Click");
                    // With only this record present, row 0 is the one inserted above.
                    listed = result.Controls.Find("dgvBXX", true).OfType<DataGridView>().Single().Rows[0].Cells["SZ"].Value as string;
                    result.Close();
                }
                using (frmTS_SB_Feedback form = new frmTS_SB_Feedback { QJLSH = "Q3" })
                {
                    form.Show();
                    feedback = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().ActiveSheet.Cells[5, 1].Text;
                    form.Close();
                }
            });
            Assert.Equal("营业税纳税申报表", listed);
            Assert.Equal("营业税纳税申报表", feedback);
        }

        [Fact]
        public void ResultQueryListsOnlyTheTaxChosen()
        {
            // Two records of categories 1 and 2 for this month. Choosing 所得税 below must list only
            // Q5, the SZLB 2 record.
            BLLInstance.CreateTS_SB_SBXX().Add(new DeclarationInfo { DJXH = Djxh, NSRSBH = TaxBureauServer.Nsrsbh, QJLSH = "Q4", SZLB = 1, SSSQ = TS_SB_Date.MonthString, SBBZ = 1, SBRQ = DateTime.Now });
            BLLInstance.CreateTS_SB_SBXX().Add(new DeclarationInfo { DJXH = Djxh, NSRSBH = TaxBureauServer.Nsrsbh, QJLSH = "Q5", SZLB = 2, SSSQ = TS_SB_Date.MonthString, SBBZ = 1, SBRQ = DateTime.Now });
            string[] listed = null;
            new UiRun().Run(() =>
            {
                using (frmTS_SB_Result result = new frmTS_SB_Result())
                {
                    result.Show();
                    result.Controls.Find("cmbShuizhong", true).OfType<ComboBox>().Single().SelectedItem = "所得税";
                    Click(result, "toolStripButton1_Click");
                    // Each row's DataBoundItem is the DeclarationInfo it shows, so its QJLSH
                    // identifies which record was listed.
                    listed = result.Controls.Find("dgvBXX", true).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => ((DeclarationInfo)r.DataBoundItem).QJLSH).ToArray();
                    result.Close();
                }
            });
            Assert.Equal(new[] { "Q5" }, listed);
        }

        [Fact]
        public void OtherInsuranceCommandHandledByTwoModulesOpensOneView()
        {
            UiRun ui = new UiRun();
            // The shell's 地税申报 toolbar is clicked and then the TS_QTSBSBCmd node. Twenty message
            // rounds give the view time to open and show its warning.
            ModuleShell.Run(ui, shell =>
            {
                shell.ClickNode(shell.ClickToolbar("地税申报"), "TS_QTSBSBCmd");
                for (int i = 0; i < 20; i++) Application.DoEvents();
            });
            // the view's form refuses without an agreement and closes its view: a second view would refuse once more
            Assert.Single(ui.Messages, m => m.Contains("请先去三方协议设置中设置“社保费”的三方协议号！"));
        }
    
        [Fact]
        public void EnvironmentalTaxBReturnOffersItsItemsComputesItsTaxSavesAndIsDeclared()
        {
            // Handlers for the two dialogs the return opens. The item picker's first item is
            // selected and confirmed through BeginInvoke, so this runs only after the picker's own
            // message loop is running.
            UiRun ui = new UiRun
            {
                OnOtherForm = f =>
                {
                    if (f is Pelbevio.eTax.Common.Utility.frmTS_BB_ComLst_Only)
                        f.BeginInvoke((Action)(() => { f.Controls.OfType<ListView>().Single().Items[0].Selected = true; Click(f, "btnOK_Click"); }));
                    if (f is frmTS_SB_Declare)
                        ResourceTaxReliefTests.DeclareWhenListed(f, () => { });
                }
            };
            object[] line = null;
            ui.Run(() =>
            {
                using (frmTS_HBS_SBB_B form = new frmTS_HBS_SBB_B())
                {
                    form.Show();
                    Application.DoEvents();
                    SheetView s = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().ActiveSheet;
                    // 简易申报 is set as the calculation method first, so the 征收品目 picker offers that
                    // method's items.
                    s.Cells[2, 13].Text = "简易申报";
                    // a click on the 征收品目 cell offers the 简易申报 items; the first (二氧化硫) is taken, 100 equivalents typed
                    form.GetType().GetMethod("fpSpread1_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null,
                        Activator.CreateInstance(typeof(CellClickEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { null, 5, 1, 0, 0, MouseButtons.Left, false, false }, null) });
                    s.Cells[5, 7].Text = "100";
                    // The change handler is called directly, since typing Text into a cell does
                    // not raise it here.
                    form.GetType().GetMethod("fpSpread1_Change", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
                    // The line's 品目 name and the values in columns 9 and 10 are captured before
                    // saving.
                    line = new object[] { s.Cells[5, 1].Text, Convert.ToDecimal(s.Cells[5, 9].Value), Convert.ToDecimal(s.Cells[5, 10].Value) };
                    Click(form, "tsbSave_Click");
                    Click(form, "tsbDeclare_Click");
                    form.Close();
                }
            });
            // With 100 equivalents typed, the line must show 1.2 in column 9 and 120 in column 10.
            Assert.Equal(new object[] { "二氧化硫", 1.2m, 120m }, line);
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            Assert.Contains(ui.Messages, m => m.StartsWith("frmOkMsg: 申报成功"));
        }
    }
}
