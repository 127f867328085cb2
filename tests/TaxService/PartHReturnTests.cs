/*
 * Drives the local return forms through the UiRun thread and checks what they compute, save,
 * reopen, declare or send to the bureau. The fixture's private folder field gives the path of the
 * bureau's XML store, and the constructor and Dispose swap the shared company profile in and out.
 * Registration seeds a last-month registration and its due item, and Click and Sheet reach private
 * handlers and tagged sheets by reflection. Each test creates its forms inside ui.Run. Forms the
 * code under test opens on its own are answered through UiRun.OnOtherForm, usually via BeginInvoke
 * so they can finish showing first. The asserts then read ui.Messages, the database or the store.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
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
    /// The local returns of return data part H as 地税申报 opens them, on the report rows and layouts the starting database
    /// and the program's folder ship: 印花税 (frmTS_YHS) filled, saved and reopened; 附加税费 (frmTS_CJS) computing
    /// and saving its lines.
    /// </summary>
    [Collection("TaxBureau")]
    public class PartHReturnTests : IDisposable
    {
        private const string Djxh = "10112301000000000001";
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;
        /// <summary>
        /// Full path of TaxBureau.store.xml inside the fixture's folder; only the business tax
        /// declaration test loads it, to read the last request sent.
        /// </summary>
        private readonly string store;

        public PartHReturnTests(TaxBureauServer bureau)
        {
            // The folder comes from the non-public instance field named folder on the bureau
            // fixture; GetField returns null if no such field exists, and GetValue would then
            // throw.
            store = System.IO.Path.Combine((string)typeof(TaxBureauServer).GetField("folder", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bureau), "TaxBureau.store.xml");
            PublicInfo.Sys_Comp = new Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", HYDM = "1512", FxDjxh = Djxh, G3_djxh = Djxh, G3_nsrztDm = "03",
                FxZgswjDm = "12301000000", G3_zgswjDm = "12301000000", G3_lrrDm = "", ZGSWJG = "12301000000", OD_SB_SBFS = 1,
                G3_scjydlxdh = "0451-00000000", G3_fddbrsfzjhm = "230102198001010011", G3_fddbrsfzjlxDm = "201", G3_djzclxDm = "110",
                OD_SB_DLRMC = "", OD_SB_DLRDZ = "", G3_fddbrxm = "张三"
            };
        }

        public void Dispose()
        {
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        /// <summary>a monthly registration of the levy item in force and its 应申报 record of last month, as the extraction stores them</summary>
        private static void Registration(string zsxm, string zspm, decimal rate)
        {
            // AddDays(1 - Day) steps back to day 1 of this month (on the 17th it subtracts 16),
            // and AddMonths(-1) moves that to day 1 of last month.
            DateTime month = DateTime.Today.AddDays(1 - DateTime.Today.Day).AddMonths(-1);
            // ND and YF are the current year and month, while SKSSQQ to SKSSQZ span last month,
            // from its first day to month.AddMonths(1).AddDays(-1), its last day. SBQX is today.
            DbHelperSQL.ExecuteSql("INSERT INTO TS_YSBXX (DJXH, NSRSBH, ZSXM_DM, ZSPM_DM, NSQXDM, ZSDLFSDM, ND, YF, SKSSQQ, SKSSQZ, SBQX) VALUES ('" + Djxh + "', '"
                + TaxBureauServer.Nsrsbh + "', '" + zsxm + "', '" + zspm + "', '06', '0', '" + DateTime.Now.Year + "', '" + DateTime.Now.Month.ToString("00") + "', '"
                + month.ToString("yyyyMMdd") + "', '" + month.AddMonths(1).AddDays(-1).ToString("yyyyMMdd") + "', '" + DateTime.Today.ToString("yyyy-MM-dd") + "')");
            // The rate becomes SLHDWSE and the product code doubles as RDPZUUID.
            DbHelperSQL.ExecuteSql("INSERT INTO TS_SFZRDXXB (DJXH, ZSXM_DM, ZSPM_DM, NSQX_DM, ZSDLFS_DM, YXBZ, RDYXQQ, RDYXQZ, SLHDWSE, RDPZUUID) VALUES ('"
                + Djxh + "', '" + zsxm + "', '" + zspm + "', '06', '0', 'Y', '2018-03-01', '9999-12-31', " + rate + ", '" + zspm + "')");
        }

        /// <summary>
        /// Calls a non-public instance handler with a null sender and EventArgs.Empty. A wrong name
        /// leaves GetMethod returning null and fails the test with a NullReferenceException.
        /// </summary>
        private static void Click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static SheetView Sheet(Form form, int bdh)
        {
            // Same lookup as LocalTotalsTests.Sheet: one fpSpread1 anywhere in the form, and the
            // sheet tagged with the report number.
            FpSpread spread = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
            return spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == bdh);
        }

        [Fact]
        public void StampDutyIsComputedSavedAndShownAgain()
        {
            // 100000 typed as the amount, at a rate of 0.0003, gives the 30 asserted in column 9.
            Registration("10111", "101110101", 0.0003m);
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                using (frmTS_YHS form = new frmTS_YHS())
                {
                    form.Show();
                    Application.DoEvents();
                    SheetView sheet = Sheet(form, 21101001);
                    sheet.Cells[12, 2].Text = "100000";
                    // Checked right after typing, so the computed cell must already hold the
                    // result before any save.
                    Assert.Equal(30m, Convert.ToDecimal(sheet.Cells[12, 9].Value));
                    Click(form, "tsbSave_Click");
                    form.Close();
                }
                // A second form instance, so the asserted values come from the saved return.
                using (frmTS_YHS form = new frmTS_YHS())
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal(100000m, Convert.ToDecimal(Sheet(form, 21101001).Cells[12, 2].Value));
                    Assert.Equal(30m, Convert.ToDecimal(Sheet(form, 21101001).Cells[12, 9].Value));
                    form.Close();
                }
            });
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
        }

        [Fact]
        public void SurtaxLinesComputeFromTheirBaseAndRateAndSave()
        {
            // City maintenance at 7% and education surcharge at 3%. With a base of 10000 each line
            // gives 700 and 300.
            Registration("10109", "101090101", 0.07m);
            Registration("30203", "302030100", 0.03m);
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                using (frmTS_CJS form = new frmTS_CJS())
                {
                    form.Show();
                    Application.DoEvents();
                    SheetView sheet = Sheet(form, 20901001);
                    sheet.Cells[13, 2].Text = "10000";
                    sheet.Cells[14, 2].Text = "10000";
                    // The two results sit in different columns: 14 on row 13 and 23 on row 14.
                    Assert.Equal(700m, Convert.ToDecimal(sheet.Cells[13, 14].Value));
                    Assert.Equal(300m, Convert.ToDecimal(sheet.Cells[14, 23].Value));
                    Click(form, "tsbSave_Click");
                    form.Close();
                }
            });
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            // Single() requires exactly one saved header for the report. Its BXH then selects the
            // line rows, which are ordered by line number with zero amounts dropped, leaving
            // exactly 700 and 300.
            int bxh = BLLInstance.CreateTS_BB_BSY().GetModelList("BDH=20901001").Single().BXH;
            Assert.Equal(new[] { 700m, 300m }, new Pelbevio.eTax.TaxService.BLL.TS_CJS_20901001().GetModelList("bxh=" + bxh).OrderBy(r => r.lc).Select(r => r.bqynse).Where(v => v != 0));
        }

        [Fact]
        public void SurtaxSavedWithoutReliefCodeReopensWithEveryLine()
        {
            Registration("10109", "101090101", 0.07m);
            Registration("30203", "302030100", 0.03m);
            UiRun ui = new UiRun();
            string shown = null;
            ui.Run(() =>
            {
                for (int pass = 0; pass < 2; pass++)
                    using (frmTS_CJS form = new frmTS_CJS())
                    {
                        form.Show();
                        Application.DoEvents();
                        SheetView sheet = Sheet(form, 20901001);
                        if (pass == 0)
                        {
                            sheet.Cells[3, 17].Text = "单位";
                            sheet.Cells[13, 2].Text = "10000";
                            sheet.Cells[14, 2].Text = "10000";
                            Click(form, "tsbSave_Click");
                        }
                        // Read on both passes. The value left after the loop comes from pass 1,
                        // the reopened form, so the assert checks what was loaded back.
                        shown = sheet.Cells[13, 0].Text + " " + sheet.Cells[13, 14].Text + ", " + sheet.Cells[14, 0].Text + " " + sheet.Cells[14, 14].Text;
                        form.Close();
                    }
            });
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            // both lines come back, their 减免性质代码 left empty (the DAL reads it back as null)
            Assert.Equal("城维税(市区增值税附征) 700.00, 教育费附加(增值税) 300.00", shown);
        }

        [Fact]
        public void SurtaxOpensInAMonthWithNoDueItemForTheFilingMonth()
        {
            // No Registration call here, so there is no due item for the filing month.
            UiRun ui = new UiRun();
            string period = null;
            ui.Run(() =>
            {
                using (frmTS_CJS form = new frmTS_CJS())
                {
                    form.Show();
                    Application.DoEvents();
                    period = Sheet(form, 20901001).Cells[2, 0].Text;
                    form.Close();
                }
            });
            // Expected text: year from characters 0–3 and month from 4–5 of each string, a fixed
            // "01" as the start day, and the end day from characters 6–7.
            string start = TS_SB_Date.MonthStartString1, end = TS_SB_Date.MonthEndString1;
            Assert.Equal("税款所属期限： " + start.Substring(0, 4) + "年" + start.Substring(4, 2) + "月01日 至 " + end.Substring(0, 4) + "年" + end.Substring(4, 2) + "月" + end.Substring(6, 2) + "日", period);
        }

        [Fact]
        public void HouseTaxReliefCodeGivesTheSameReliefOnEachOfTheThreeReliefRows()
        {
            Registration("10110", "101100100", 0.012m);
            DateTime month = DateTime.Today.AddDays(1 - DateTime.Today.Day).AddMonths(-1);
            // Selects the 21001003 sheet for last month's period, so the house tax form offers it.
            BLLInstance.CreateTS_BB_BXXSel().Add(new TS_BB_BXXSel { NSRSBH = TaxBureauServer.Nsrsbh, UISZDM = 21001, BDH = 21001003, SSSQ = month.ToString("yyyyMMdd") + "-" + month.AddMonths(1).AddDays(-1).ToString("yyyyMMdd") });
            // The relief code typed on the rows below is seeded here with both flags set to 0.
            DbHelperSQL.ExecuteSql("INSERT INTO TS_DM_JMGS (jmdm, bz, jmmjbs, jmgsbs) VALUES ('0011049901', '1', 0, 0)");
            // The chained assignment clears all three profile fields to an empty string.
            PublicInfo.Sys_Comp.DJLX = PublicInfo.Sys_Comp.OD_SB_JBR = PublicInfo.Sys_Comp.DHHM = "";
            decimal[] relief = null;
            new UiRun().Run(() =>
            {
                using (frmTS_FCS form = new frmTS_FCS())
                {
                    form.Show();
                    Application.DoEvents();
                    FpSpread spread = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
                    spread.ActiveSheet = Sheet(form, 21001003);
                    // The private bIsClickSheet flag is set before the sheet-change handler is run
                    // by reflection. The same pair is used in each test here that switches sheets.
                    form.GetType().GetField("bIsClickSheet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
                    Click(form, "fpSpread1_ActiveSheetChanged");
                    ((ToolStripButton)form.GetType().GetField("tsbFormula", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Checked = true;
                    SheetView sheet = spread.ActiveSheet;
                    // the same code and 1000 of area on each relief row, typed one after the other
                    for (int r = 18; r <= 20; r++)
                    {
                        sheet.Cells[r, 2].Text = "0011049901";
                        sheet.Cells[r, 9].Text = "1000";
                        // Each row is made the active cell just before its own Change call, so
                        // rows are typed and handled one at a time rather than all at once.
                        sheet.SetActiveCell(r, 9);
                        form.GetType().GetMethod("fpSpread1_Change", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
                    }
                    // Column 10 of rows 18 to 20 holds each row's relief.
                    relief = new[] { 18, 19, 20 }.Select(r => Convert.ToDecimal(sheet.Cells[r, 10].Value)).ToArray();
                    form.Close();
                }
            });
            // 1000 × 0.7 × 1.2% / 12 on every row
            Assert.Equal(new[] { 0.7m, 0.7m, 0.7m }, relief);
        }

        /// <summary>the declare dialog a return's 申报 opens: its own 申报, then closed (posted, so that the boxes it shows are answered)</summary>
        private static UiRun Declaring()
        {
            // Other forms are ignored. Only frmTS_SB_Declare is handed to
            // ResourceTaxReliefTests.DeclareWhenListed, with an action that does nothing.
            return new UiRun { OnOtherForm = f => { if (f is frmTS_SB_Declare) ResourceTaxReliefTests.DeclareWhenListed(f, () => { }); } };
        }

        [Fact]
        public void BusinessTaxLinesAreSavedUnderTheRegistrationShownAgainAndDeclared()
        {
            UiRun ui = Declaring();
            string shown = null, total = null;
            ui.Run(() =>
            {
                for (int pass = 0; pass < 2; pass++)
                    using (frmTS_YINGYS form = new frmTS_YINGYS())
                    {
                        form.Show();
                        Application.DoEvents();
                        SheetView sheet = Sheet(form, 20301006);
                        if (pass == 0)
                        {
                            // a line typed, one added with 增加行 and typed (公式校验 on, as the form opens): 合计 follows each change
                            sheet.Cells[8, 0].Text = "服务业";
                            // Column 1 gets the amount and columns 2 to 15 get "0".
                            for (int c = 1; c <= 15; c++) sheet.Cells[8, c].Text = c == 1 ? "1000" : "0";
                            sheet.SetActiveCell(8, 1);
                            // Row 8 is active when the line is added, so the new line is typed at
                            // row 9 and the total row is then read from row 10.
                            Click(form, "tsbAddLine_Click");
                            sheet.Cells[9, 0].Text = "建筑业";
                            for (int c = 1; c <= 15; c++) sheet.Cells[9, c].Text = c == 1 ? "500" : "0";
                            FpSpread spread = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
                            // The Change handler gets the spread as its sender and null arguments.
                            form.GetType().GetMethod("fpSpread1_Change", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { spread, null });
                            // The total must read 1000 + 500 = 1500.00, and row 8's amount cell
                            // must still be unlocked ("False").
                            total = sheet.Cells[10, 0].Text + " " + sheet.Cells[10, 1].Text + " " + sheet.Cells[8, 1].Locked;
                            Click(form, "tsbSave_Click");
                        }
                        else
                        {
                            // Pass 1 reads the two saved amounts and header row 3, which is
                            // compared with TS_SB_Date.MonthSpanString.
                            shown = sheet.Cells[8, 1].Text + " " + sheet.Cells[9, 1].Text + " " + sheet.Cells[3, 0].Text;
                            // Opens the declare dialog, which the Declaring hook answers.
                            Click(form, "tsbDeclare_Click");
                        }
                        form.Close();
                    }
            });
            Assert.Equal("合计 1500.00 False", total);
            Assert.Equal("1000.00 500.00 " + TS_SB_Date.MonthSpanString, shown);
            Assert.Contains(ui.Messages, m => m.StartsWith("frmOkMsg: 申报成功"));
            // the typed lines only: not the second band's empty line, nor 合计/总计
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(store);
            // The last element under the store's root holds the latest exchange. The inner text of
            // its Request node is itself XML, so it is parsed into a second document.
            System.Xml.XmlDocument request = new System.Xml.XmlDocument { InnerXml = doc.DocumentElement.ChildNodes.OfType<System.Xml.XmlElement>().Last().SelectSingleNode("Request").InnerText };
            Assert.Equal(new[] { "服务业", "建筑业" }, request.SelectNodes("//TS_YYS_20301006/xm").Cast<System.Xml.XmlNode>().Select(n => n.InnerText));
        }

        [Fact]
        public void BusinessTaxExtractionCarriesTheLastRateGroupAndTheSecondSchedulesInterest()
        {
            // the main sheet and 附表一 chosen; 娱乐业 saved with one line typed (at 20%, so it sorts last) and 附表二 with one line
            // and its 合计, 附表三 not saved
            foreach (int bdh in new[] { 20301001, 20302001 })
                BLLInstance.CreateTS_BB_BXXSel().Add(new TS_BB_BXXSel { NSRSBH = TaxBureauServer.Nsrsbh, UISZDM = 20301, BDH = bdh, SSSQ = TS_SB_Date.MonthString });
            // Adds a header for the report in the current period and returns the BXH read back by
            // registration number, report number and period.
            Func<int, int> saved = bdh =>
            {
                BLLInstance.CreateTS_BB_BSY().Add(new TS_BB_BSY { NSRSBH = TaxBureauServer.Nsrsbh, DJXH = Djxh, BDH = bdh, SSSQ = TS_SB_Date.MonthString, LRSJ = DateTime.Now, QSSJ = "", JZSJ = "" });
                return BLLInstance.CreateTS_BB_BSY().GetModel(Djxh, bdh, TS_SB_Date.MonthString).BXH;
            };
            int bxh = saved(20301002);
            BLLInstance.CreateTS_YYS_20301002().DeleteAddTran(bxh, Enumerable.Range(10, 20).Select(lc => new TS_YYS_20301002 { bxh = bxh, lc = lc, lb = "", xm = lc == 10 ? "歌舞厅" : "",
                yssr = lc == 10 ? 1000 : 0, sl = lc == 10 ? 0.2m : 0, yjse = lc == 10 ? 200 : 0 }).ToList());
            bxh = saved(20302002);
            BLLInstance.CreateTS_YYS_20302002().DeleteAddTran(bxh, new[] { 6, 7 }.Select(lc => new TS_YYS_20302002 { bxh = bxh, lc = lc, sbh = "", lxqsrq = "", lxjzrq = "", hbmc = "", bz = "", yslx = 300 }).ToList());
            string[] extracted = new string[2];
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                using (frmTS_YINGYS form = new frmTS_YINGYS())
                {
                    form.Show();
                    Application.DoEvents();
                    FpSpread spread = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
                    int n = 0;
                    foreach (int bdh in new[] { 20301001, 20302001 })
                    {
                        spread.ActiveSheet = Sheet(form, bdh);
                        form.GetType().GetField("bIsClickSheet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
                        Click(form, "fpSpread1_ActiveSheetChanged");
                        Click(form, "tsbExtract_Click");
                        SheetView sheet = spread.ActiveSheet;
                        // The main sheet reads row 12 columns 1, 5 and 12, and the other sheet
                        // reads row 8 column 2.
                        extracted[n++] = bdh == 20301001 ? sheet.Cells[12, 1].Text + " " + sheet.Cells[12, 5].Text + " " + sheet.Cells[12, 12].Text : sheet.Cells[8, 2].Text;
                    }
                    form.Close();
                }
            });
            // the 20% group on the main sheet's first rate line; 附表二's 合计 interest on 附表一's line 1
            Assert.Equal("1000 20.00 200.00", extracted[0]);
            // 300 is one of the two lines, not their sum.
            Assert.Equal("300.00", extracted[1]);
        }

        [Fact]
        public void LandAppreciationTaxLineTakesItsRegistrationsCodesAndIsSavedForTheProject()
        {
            Registration("10113", "101130501", 0.02m);
            // Gives the seeded registration the sub-item code the picker is expected to list.
            DbHelperSQL.ExecuteSql("UPDATE TS_SFZRDXXB SET ZSZM_DM = '10113050101' WHERE ZSPM_DM = '101130501'");
            string listed = null;
            // the 房产类型子目 picker, answered with the 子目 it lists
            UiRun ui = new UiRun { OnOtherForm = f =>
            {
                // Deferred with BeginInvoke so the picker is fully shown before its list is read
                // and 确定 is pressed.
                if (f is frmTS_BB_ComLst_Only) f.BeginInvoke(new Action(() =>
                {
                    ListView items = f.Controls.OfType<ListView>().Single();
                    // Each entry is joined as item text plus first sub-item; the assert expects
                    // exactly one, "10113050101 普通住宅".
                    listed = string.Join(",", items.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text));
                    f.Controls.OfType<Button>().First(b => b.Text == "确定").PerformClick();
                }));
            } };
            ui.Run(() =>
            {
                using (frmTS_TDZZS form = new frmTS_TDZZS())
                {
                    form.Show();
                    Application.DoEvents();
                    Click(form, "tsbExtract_Click");
                    SheetView sheet = Sheet(form, 21301001);
                    // Takes the first project number returned from the project table.
                    sheet.Cells[2, 6].Text = BLLInstance.CreateTS_TDZZSXMXX().GetModelList("1=1").First().TDZZSXMBH;
                    // Tag and text of cell 6,2 are cleared before the simulated click.
                    sheet.Cells[6, 2].Tag = null;
                    sheet.Cells[6, 2].Text = "";
                    // CellClickEventArgs is built through a non-public constructor for row 6,
                    // column 2 and the left button.
                    form.GetType().GetMethod("fpSpread1_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null,
                        Activator.CreateInstance(typeof(CellClickEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { null, 6, 2, 0, 0, MouseButtons.Left, false, false }, null) });
                    sheet.Cells[6, 5].Text = "100000";
                    Click(form, "tsbSave_Click");
                    form.Close();
                }
            });
            Assert.Equal("10113050101 普通住宅", listed);
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            TS_TDZZS_21301001 line = BLLInstance.CreateTS_TDZZS_21301001().GetModelList("lc=1").Single();
            // The saved line must carry both the registration's product code and the sub-item
            // chosen in the picker.
            Assert.Equal("101130501 10113050101", line.fclx + " " + line.fclxzm);
            Assert.Equal(100000m, line.hbsr);
        }

        [Fact]
        public void DisabilityFundDeclareDialogOpensOnItsTaxKind()
        {
            UiRun ui = new UiRun();
            string chosen = null;
            ui.Run(() =>
            {
                // The tax kind is set in the initializer, before Show.
                using (frmTS_SB_Declare form = new frmTS_SB_Declare { EnumTS_SB_SZ = EnumTS_SB_SZLB.TYSBSMALLQY })
                {
                    form.Show();
                    Application.DoEvents();
                    chosen = form.Controls.Find("cmbShuizhong", true).OfType<ComboBox>().Single().Text;
                    form.Close();
                }
            });
            Assert.Equal("政府基金（费）-残疾人就业保障金", chosen);
        }

        [Fact]
        public void HouseSourceFetchedFromTheBureauIsEditedInPlace()
        {
            // Both tax office codes are set on the shared profile; Dispose restores the whole
            // profile afterwards.
            PublicInfo.Sys_Comp.G3_zgswjDm = "12301020000";
            PublicInfo.Sys_Comp.G3_zgswskfjDm = "12301020100";
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                using (frmTS_FCSY form = new frmTS_FCSY())
                {
                    form.Show();
                    Application.DoEvents();
                    Click(form, "tsbExtract_Click");
                    // Opens the edit form in "mod" mode on the single record the first extraction
                    // stored, saves it, and extracts again.
                    using (FormTS_FCSY_JBXX edit = new FormTS_FCSY_JBXX("mod", BLLInstance.CreateTS_CXS_FYXXCJB().GetModelList("1=1").Single().fyxxuuid))
                    {
                        edit.Show();
                        Application.DoEvents();
                        Click(edit, "button_save_Click");
                    }
                    Click(form, "tsbExtract_Click");
                    form.Close();
                }
            });
            Assert.Contains("frmOkMsg: 基本信息保存成功", ui.Messages);
            TS_CXS_FYXXCJB house = BLLInstance.CreateTS_CXS_FYXXCJB().GetModelList("1=1").Single();
            // The single remaining record must carry these name, taxpayer-type and use values.
            Assert.Equal(new[] { "办公楼", "01", "02" }, new[] { house.fcmc, house.fcsnsrlx, house.fcyt_dm });
        }

        [Fact]
        public void HouseLeaseSourceOpensOnTheSheetsAcquisitionDateAndIsSavedThroughTheBureau()
        {
            PublicInfo.Sys_Comp.G3_zgswjDm = "12301020000";
            PublicInfo.Sys_Comp.G3_zgswskfjDm = "12301020100";
            UiRun ui = new UiRun();
            // No type check, so every other form that opens is filled this way. The triples are
            // "row,column,text", split on commas, so no text may contain one.
            ui.OnOtherForm = f => f.BeginInvoke(new Action(() =>
            {
                SheetView sheet = f.Controls.Find("fpSpread2", true).OfType<FpSpread>().Single().ActiveSheet;
                string[] cells = { "0,2,100", "0,4,12000", "1,2,2018-05-01", "1,4,2019-04-30", "2,2,912301000000000099", "2,4,示例承租有限公司", "3,2,2018-05", "3,4,2018-08", "4,4,4000" };
                foreach (string[] c in cells.Select(c => c.Split(',')))
                    sheet.Cells[int.Parse(c[0]), int.Parse(c[1])].Text = c[2];
                Click(f, "button_save_Click");
                f.Close();
            }));
            ui.Run(() =>
            {
                using (frmTS_FCSY form = new frmTS_FCSY())
                {
                    form.Show();
                    Application.DoEvents();
                    Click(form, "tsbExtract_Click");
                    // The button in row 3, column 10 opens the lease form answered above.
                    form.GetType().GetMethod("fpSpread1_ButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, new EditorNotifyEventArgs(null, null, 3, 10) });
                    form.Close();
                }
            });
            Assert.Contains("frmOkMsg: 应税信息保存成功", ui.Messages);
            TS_CXS_CZJZSYMXB lease = BLLInstance.CreateTS_CXS_CZJZSYMXB().GetModelList("1=1").Single();
            // The end of the declared lease period is 2018-08-31, the last day of the month typed
            // as the end month "2018-08".
            Assert.Equal(new[] { "2018-05-01", "2018-08-31", "示例承租有限公司", "2019-04-30" }, new[] { lease.sbzjsszlqq, lease.sbzjsszlqz, lease.czfnsrmc, lease.htydzlqz });
        }

        [Fact]
        public void LandSourceAreaIsChangedFromTodayThroughTheBureau()
        {
            PublicInfo.Sys_Comp.G3_zgswjDm = "12301020000";
            PublicInfo.Sys_Comp.G3_zgswskfjDm = "12301020100";
            UiRun ui = new UiRun();
            ui.OnOtherForm = f => f.BeginInvoke(new Action(() =>
            {
                SheetView sheet = f.Controls.Find("fpSpread2", true).OfType<FpSpread>().Single().ActiveSheet;
                // button1_Click runs first, then the fields are typed.
                Click(f, "button1_Click");
                sheet.Cells[3, 2].Text = DateTime.Today.ToString("yyyy-MM-dd");
                sheet.Cells[1, 2].Text = "650";
                sheet.Cells[6, 1].Text = "0010049901";
                sheet.Cells[6, 2].Text = "100";
                sheet.Cells[6, 3].Text = "1";
                Click(f, "button_save_Click");
                f.Close();
            }));
            ui.Run(() =>
            {
                using (frmTS_TDSY form = new frmTS_TDSY())
                {
                    form.Show();
                    Application.DoEvents();
                    Click(form, "tsbExtract_Click");
                    // Same as the lease test, but the button sits in row 3, column 9.
                    form.GetType().GetMethod("fpSpread1_ButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, new EditorNotifyEventArgs(null, null, 3, 9) });
                    form.Close();
                }
            });
            Assert.Contains("frmOkMsg: 应税信息保存成功", ui.Messages);
            // the changed record ends the day before the first of next month, and a new one is in force from then
            DateTime from = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1);
            // Sorted by start date, so ys[0] is the changed record and ys[1] the new one.
            TS_CXS_TDSYYSXX[] ys = BLLInstance.CreateTS_CXS_TDSYYSXX().GetModelList("1=1").OrderBy(y => y.yxqq).ToArray();
            Assert.Equal(new[] { "800 " + from.AddDays(-1).ToString("yyyy-MM-dd"), "650 " + from.ToString("yyyy-MM-dd") },
                new[] { ys[0].ystdmj.ToString("0") + " " + ys[0].yxqz, ys[1].ystdmj.ToString("0") + " " + ys[1].yxqq });
            // the relief line goes to the bureau with the new record and comes back under it
            TS_CXS_YSJMXZXX jm = BLLInstance.CreateTS_CXS_YSJMXZXX().GetModelList("1=1").Single();
            // Single() requires exactly one relief row, and its ysuuid must point at the new
            // record.
            Assert.Equal(new[] { "0010049901", "100", ys[1].ysuuid }, new[] { jm.ssjmxz_dm, jm.jmmj.Value.ToString("0"), jm.ysuuid });
        }

        [Fact]
        public void HouseTaxSummarySheetIsSavedUnderThePeriodTheFormOpensFor()
        {
            Registration("10110", "101100100", 0.012m);
            DateTime month = DateTime.Today.AddDays(1 - DateTime.Today.Day).AddMonths(-1);
            // The same last-month period as Registration, as "yyyyMMdd-yyyyMMdd".
            string period = month.ToString("yyyyMMdd") + "-" + month.AddMonths(1).AddDays(-1).ToString("yyyyMMdd");
            BLLInstance.CreateTS_BB_BXXSel().Add(new TS_BB_BXXSel { NSRSBH = TaxBureauServer.Nsrsbh, UISZDM = 21001, BDH = 21001001, SSSQ = period });
            PublicInfo.Sys_Comp.DJLX = PublicInfo.Sys_Comp.OD_SB_JBR = PublicInfo.Sys_Comp.DHHM = "";
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                using (frmTS_FCS form = new frmTS_FCS())
                {
                    form.Show();
                    Application.DoEvents();
                    form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().ActiveSheet = Sheet(form, 21001001);
                    form.GetType().GetField("bIsClickSheet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
                    Click(form, "fpSpread1_ActiveSheetChanged");
                    Click(form, "tsbSave_Click");
                    form.Close();
                }
            });
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            // The summary header must be saved under that last-month period.
            Assert.Equal(period, BLLInstance.CreateTS_BB_BSY().GetModelList("BDH=21001001").Single().SSSQ);
        }

        [Fact]
        public void PaidLandAppreciationTaxDeclarationIsCorrectedThroughGovFundReturnForm()
        {
            Registration("10113", "101130501", 0.02m);
            UiRun ui = Declaring();
            // The Declaring hook is kept and called first, so the declare dialog is still answered
            // alongside the correction form.
            Action<Form> declaring = ui.OnOtherForm;
            ui.OnOtherForm = f =>
            {
                declaring(f);
                if (f is GovFundReturnForm)
                    f.BeginInvoke(new Action(() =>
                    {
                        SheetView sheet = f.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().ActiveSheet;
                        // The correction raises both tax cells from 2000 to 2400 before
                        // confirming.
                        sheet.Cells[6, 9].Text = sheet.Cells[6, 11].Text = "2400";
                        Click(f, "Ts_Confirm_Click");
                        f.Close();
                    }));
            };
            ui.Run(() =>
            {
                using (frmTS_TDZZS form = new frmTS_TDZZS())
                {
                    form.Show();
                    Application.DoEvents();
                    Click(form, "tsbExtract_Click");
                    SheetView sheet = Sheet(form, 21301001);
                    sheet.Cells[2, 6].Text = BLLInstance.CreateTS_TDZZSXMXX().GetModelList("1=1").First().TDZZSXMBH;
                    // 100000 at the registered 2% gives the 2000 typed into columns 9 and 11.
                    sheet.Cells[6, 4].Text = sheet.Cells[6, 5].Text = "100000";
                    sheet.Cells[6, 9].Text = sheet.Cells[6, 11].Text = "2000";
                    Click(form, "tsbSave_Click");
                    // Saved first, then declared; the declare dialog is answered by the Declaring
                    // hook.
                    Click(form, "tsbDeclare_Click");
                    form.Close();
                }
                DateTime month = DateTime.Today.AddDays(1 - DateTime.Today.Day).AddMonths(-1);
                // Single() requires exactly one declaration for item 10113. Its YZPZXH is passed
                // twice to the private correction lookup, along with last month's first and last
                // dates, and the resulting GovFundReturnForm is answered by the hook above.
                string pzxh = BLLInstance.CreateTS_SB_SBXX().GetModelList("SZLB=10113").Single().YZPZXH;
                typeof(frmTS_SB_GZ).GetMethod("Get_GZ_BDA0610683_info", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(new frmTS_SB_GZ(), new object[] { month.ToString("yyyy-MM-dd"), month.AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd"), "BDA0610683", pzxh, pzxh });
            });
            Assert.Contains("frmOkMsg: 更正成功！", ui.Messages);
        }
    }
}
