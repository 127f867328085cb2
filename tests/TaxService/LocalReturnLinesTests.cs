/*
 * Tests of 地税申报 returns with several lines: each is saved, declared and answered by the
 * TaxBureauServer collection fixture, whose store file records every submission. The constructor
 * sets a fixed taxpayer in the static PublicInfo.Sys_Comp and resolves the store's path, and
 * Dispose restores the previous taxpayer and drops the database copy. Due inserts the registration
 * and 应申报 rows a return needs, Lines writes a grid of texts into a sheet, and Declared runs a form
 * from open through fill, save and declare, returning the amount recorded. LastSubmission reads
 * the store back, so the tests can check the request sent and the answer given.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.Remote;
using Xunit;

namespace Pelbevio.eTax.Tests.TaxService
{
    /// <summary>
    /// 地税申报's returns of two lines each: saved, declared through the declare dialog, and answered by the bureau with
    /// the amount of exactly those lines (the bureau sums what it receives).
    /// </summary>
    [Collection("TaxBureau")]
    public class LocalReturnLinesTests : IDisposable
    {
        private const string Djxh = "10112301000000000001";
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;
        /// <summary>
        /// Full path of the fixture's TaxBureau.store.xml; LastSubmission reloads it each time it
        /// is called.
        /// </summary>
        private readonly string store;

        /// <summary>
        /// xUnit passes the TaxBureau collection's shared fixture here.
        /// </summary>
        public LocalReturnLinesTests(TaxBureauServer bureau)
        {
            // The fixture's folder is a private instance field read by reflection. If the field
            // were renamed, GetField would return null and the constructor would throw.
            store = System.IO.Path.Combine((string)typeof(TaxBureauServer).GetField("folder", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bureau), "TaxBureau.store.xml");
            PublicInfo.Sys_Comp = new Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", HYDM = "1512", FxDjxh = Djxh, G3_djxh = Djxh, G3_nsrztDm = "03",
                FxZgswjDm = "12301020000", G3_zgswjDm = "12301020000", G3_lrrDm = "", ZGSWJG = "12301020000", OD_SB_SBFS = 1,
                G3_scjydlxdh = "0451-00000000", G3_fddbrsfzjhm = "230102198001010011", G3_fddbrsfzjlxDm = "201", G3_djzclxDm = "110",
                OD_SB_DLRMC = "", OD_SB_DLRDZ = "", G3_fddbrxm = "张三", OD_SB_KJZG = "", G3_ssglyDm = "12301020101", G3_bsrxm = "张三", G3_Zcdz = "哈尔滨", G3_scjydz = "哈尔滨"
            };
        }

        public void Dispose()
        {
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        private static void Call(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static SheetView Sheet(Form form, int bdh)
        {
            return form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().Sheets.Cast<SheetView>().Single(s => (int)s.Tag == bdh);
        }

        /// <summary>the registration of a levy item and its 应申报 record for last month, as the extraction stores them</summary>
        private static void Due(string zsxm, string zspm, string nsqx)
        {
            // The registration is valid from 2018 through 9999 and uses the taxpayer's HYDM 1512,
            // so every test period falls inside it.
            DbHelperSQL.ExecuteSql("INSERT INTO TS_SFZRDXXB (DJXH, ZSXM_DM, ZSPM_DM, NSQX_DM, ZSDLFS_DM, YXBZ, HY_DM, RDYXQQ, RDYXQZ) VALUES ('" + Djxh + "', '" + zsxm + "', '" + zspm + "', '" + nsqx + "', '0', 'Y', '1512', '2018-01-01', '9999-12-31')");
            // The 应申报 record is filed under the current year and month (two-digit YF), which is
            // how the forms look up what is due now.
            DbHelperSQL.ExecuteSql("INSERT INTO TS_YSBXX (DJXH, NSRSBH, ZSXM_DM, ZSPM_DM, NSQXDM, ZSDLFSDM, ND, YF, SKSSQQ, SKSSQZ, SBQX) VALUES ('" + Djxh + "', '"
                + TaxBureauServer.Nsrsbh + "', '" + zsxm + "', '" + zspm + "', '" + nsqx + "', '0', '" + DateTime.Now.Year + "', '" + DateTime.Now.Month.ToString("00") + "', '20261101', '20261130', '2026-12-15')");
        }

        /// <summary>opens the form, fills and saves it, declares it through the declare dialog; the bureau's amount as recorded</summary>
        private static decimal Declared<T>(Func<T> open, int bdh, Action<T, SheetView> fill, int szlb) where T : Form
        {
            // Any declare dialog the form opens is driven by DeclareWhenListed, which clicks 申报
            // once the reports are listed.
            UiRun ui = new UiRun { OnOtherForm = f => { if (f is frmTS_SB_Declare) ResourceTaxReliefTests.DeclareWhenListed(f, () => { }); } };
            ui.Run(() =>
            {
                using (T form = open())
                {
                    form.Show();
                    Application.DoEvents();
                    // The sheet is picked by its Tag bdh before fill runs, so fill writes into the
                    // return's main sheet and not whichever sheet is active.
                    fill(form, Sheet(form, bdh));
                    Call(form, "tsbSave_Click");
                    Call(form, "tsbDeclare_Click");
                    form.Close();
                }
            });
            Assert.Contains(ui.Messages, m => m.StartsWith("frmOkMsg: 申报成功"));
            // With szlb 0 no category filter is applied ("1=1"). In both cases the last record in
            // the list is taken as the one just declared, and its YBTSE is the amount the bureau
            // answered.
            return BLLInstance.CreateTS_SB_SBXX().GetModelList(szlb == 0 ? "1=1" : "SZLB=" + szlb).Last().YBTSE;
        }

        /// <summary>the request and answer of the bureau's latest submission</summary>
        private System.Xml.XmlElement LastSubmission()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(store);
            // Each child element of the store's root is one submission, and the last is the
            // latest. Its Request and Answer children are read by the tests.
            return doc.DocumentElement.ChildNodes.OfType<System.Xml.XmlElement>().Last();
        }

        private static void Lines(SheetView s, int row, string[][] lines)
        {
            // Line r goes to sheet row row + r and entry c to column c, starting at column 0. A
            // null entry skips that cell, so cells the form fills itself are left as they are.
            for (int r = 0; r < lines.Length; r++)
                for (int c = 0; c < lines[r].Length; c++)
                    if (lines[r][c] != null) s.Cells[row + r, c].Text = lines[r][c];
        }

        [Fact]
        public void CulturalFeeDeclaresItsLinesWithoutTheTotalRow()
        {
            // Two lines of 300 and 150 are declared. The bureau sums what it receives, so 450
            // shows that the 合计 row was not sent too; with it the sum would be 900.
            Due("30217", "302170100", "06");
            Assert.Equal(450m, Declared(() => new frmTS_WHSYJSF(), 22601001, (f, s) =>
            {
                // A line is added first, because the sheet opens with room for one line only.
                Call(f, "tsbAddLine_Click");
                Lines(s, 5, new[] { new[] { "302170100", "10000", "3", "300", "0", "0", "300" }, new[] { "302170100", "5000", "3", "150", "0", "0", "150" } });
            }, 10126));
        }

        [Fact]
        public void FarmlandTaxAndDisabilityFundDeclareTheLinesTheySaved()
        {
            Due("10118", "101180102", "06");
            // Two lines of 20000 and 10000 are expected back as 30000.
            Assert.Equal(30000m, Declared(() => new frmTS_GDZYS(), 21801001, (f, s) =>
            {
                s.Cells[6, 20].Text = "20261105";
                s.Cells[7, 3].Text = "哈尔滨市道里区示例路1号";
                s.Cells[7, 10].Value = "1";
                s.Cells[7, 14].Value = "99";
                // Row 8 gets 100 in columns 3 and 10 and 否 in column 14.
                Lines(s, 8, new[] { new[] { null, null, null, "100", null, null, null, null, null, null, "100", null, null, null, "否" } });
                Call(f, "tsbAddLine_Click");
                // Both lines get the registered 品目 code in column 1, matching the Due registration
                // above.
                foreach (int r in new[] { 12, 13 }) s.Cells[r, 1].Value = "101180102";
                Lines(s, 12, new[] { new[] { null, null, null, "1000", null, null, null, "20", "20000" }, new[] { null, null, null, "500", null, null, null, "20", "10000" } });
                // Column 19 holds each line's 应缴税额 and is set to the line's 计征 amount.
                s.Cells[12, 19].Text = "20000";
                s.Cells[13, 19].Text = "10000";
            }, 10118));
            // 通用申报 goes to the bureau through the same service as 残保金: declared first, for the same period, it keeps 残保金 from nothing
            Due("30299", "302990200", "11");
            // Declared with szlb 0, so the amount read back is simply the latest record's.
            Assert.Equal(100m, Declared(() => new frmTS_TYSB(), 20002001, (f, s) =>
            {
                Lines(s, 5, new[] { new[] { null, null, null, null, "10000", "0", "10000", "1", "0", "100", "0", "0", "100" } });
                // The last row of the sheet holds the 证件类型 and 证件号码.
                s.Cells[s.RowCount - 1, 3].Value = "201";
                s.Cells[s.RowCount - 1, 9].Text = "230102198001010011";
            }, 0));
            Due("30218", "302180100", "11");
            // Declared second, for the same period, it must still come back with its own 3000.
            Assert.Equal(3000m, Declared(() => new frmTS_TYSB_CBJ(), 20001001, (f, s) =>
            {
                Lines(s, 5, new[] { new[] { null, null, null, null, "200000", null, null, null, null, "3000", null, null, "3000" } });
                s.Cells[8, 3].Value = "201";
                s.Cells[8, 9].Text = "230102198001010011";
            }, 30218));
        }
    
        [Fact]
        public void FarmlandTaxDeleteLineKeepsTheHeaderTheTotalAndTheLastLine()
        {
            Due("10118", "101180102", "06");
            string shown = null;
            new UiRun().Run(() =>
            {
                using (frmTS_GDZYS form = new frmTS_GDZYS())
                {
                    form.Show();
                    Application.DoEvents();
                    SheetView s = Sheet(form, 21801001);
                    // the header row 11, the only line 12; then, with two lines, the 合计 row 14 and the second line 13
                    foreach (int r in new[] { 11, 12, -1, 14, 13 })
                    {
                        if (r < 0) { Call(form, "tsbAddLine_Click"); continue; }
                        s.SetActiveCell(r, 3);
                        Call(form, "tsbDeleteLine_Click");
                    }
                    shown = s.RowCount + " " + s.Cells[10, 0].Text + " " + s.Cells[12, 0].Text + " " + s.Cells[13, 0].Text;
                    form.Close();
                }
            });
            // After all five steps the sheet has 19 rows, row 10 still reads 序号, row 12 the line
            // number 1, and row 13 合计.
            Assert.Equal("19 序号 1 合计", shown);
        }

        [Fact]
        public void DeedTaxAndIncomeTaxPrepaymentAreDeclaredForThePeriodTheyShowAndKeepTheirLines()
        {
            Due("10119", "101190100", "06");
            Declared(() => new frmTS_QS(), 21901001, (f, s) =>
            {
                // Each entry gives a row, a column and the text typed there.
                string[,] cells = { { "10", "2", "2026-11-10" }, { "10", "5", "哈尔滨市道里区示例路2号" }, { "10", "8", "20105" }, { "11", "2", "12" }, { "11", "5", "201" },
                    { "13", "2", "100" }, { "13", "5", "1000000" }, { "13", "8", "10000" }, { "14", "2", "1000000" }, { "14", "5", "1000000" }, { "14", "8", "0.03" }, { "15", "2", "30000" }, { "15", "6", "0" }, { "15", "8", "30000" } };
                for (int i = 0; i < cells.GetLength(0); i++) s.Cells[int.Parse(cells[i, 0]), int.Parse(cells[i, 1])].Text = cells[i, 2];
            }, 10119);
            // The deed-tax request must carry the month's start and end as SQQ and SQZ, in the
            // MonthStartString1 and MonthEndString1 format.
            Assert.Contains("<SQQ>" + TS_SB_Date.MonthStartString1 + "</SQQ><SQZ>" + TS_SB_Date.MonthEndString1 + "</SQZ>", LastSubmission()["Request"].InnerText);

            Due("10104", "101040001", "06");
            // Set before opening frmTS_SD_A_YJ, which is opened for the season.
            PublicInfo.Sys_Comp.QYSDSYJLB = "A";
            Declared(() => new frmTS_SD_A_YJ(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumMonthSeasonYear.SeasonDeclare), 516, (f, s) =>
            {
                s.Cells[7, 6].Text = "5000";
                s.Cells[9, 6].Text = "1000";
                s.Cells[17, 6].Text = "250";
                // 附报信息: 小型微利企业 否, the others left blank
                s.Cells[35, 5].Value = 1;
            }, 0);
            string shown = null;
            new UiRun().Run(() =>
            {
                using (frmTS_SD_A_YJ again = new frmTS_SD_A_YJ(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumMonthSeasonYear.SeasonDeclare))
                {
                    again.Show();
                    Application.DoEvents();
                    // The reopened form must show the typed figures with two decimals, and leave
                    // the three 附报信息 cells that were not set empty.
                    shown = Sheet(again, 516).Cells[7, 6].Text + " " + Sheet(again, 516).Cells[9, 6].Text + " " + Sheet(again, 516).Cells[17, 6].Text
                        + " [" + string.Join(",", new[] { Sheet(again, 516).Cells[30, 1], Sheet(again, 516).Cells[30, 3], Sheet(again, 516).Cells[31, 1], Sheet(again, 516).Cells[35, 5] }.Select(c => c.Text)) + "]";
                    again.Close();
                }
            });
            Assert.Equal("5000.00 1000.00 250.00 [,,,否]", shown);
            // The bureau's answer must carry the season's start, not the month's, as skssqq.
            Assert.Contains("<skssqq>" + TS_SB_Date.SeasonStartString + "</skssqq>", LastSubmission()["Answer"].InnerText);
        }

        [Fact]
        public void DeedTaxSavedWithoutFormulaCheckKeepsTheTransfereeIndustryPicked()
        {
            UiRun ui = new UiRun();
            string shown = null;
            ui.Run(() =>
            {
                // Pass 0 turns formula checking off, types the industry and saves. Pass 1 reopens,
                // reads the cell and saves again, so both passes save.
                for (int pass = 0; pass < 2; pass++)
                {
                    using (frmTS_QS form = new frmTS_QS())
                    {
                        form.Show();
                        Application.DoEvents();
                        SheetView s = Sheet(form, 21901001);
                        if (pass == 0)
                        {
                            // 公式校验 off: the other pickers and the 合同签订日期 are left empty
                            ToolStripButton formula = (ToolStripButton)typeof(frmTS_QS).GetField("tsbFormula", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                            // The private button is unchecked first, and then its CheckedChanged
                            // handler is called, since setting Checked here does not reach the
                            // form's handler.
                            formula.Checked = false;
                            Call(form, "tsbFormula_CheckedChanged");
                            // the 行业 picker writes the name, a space and the code
                            s.Cells[8, 8].Text = "白酒制造 1512";
                        }
                        else
                        {
                            shown = s.Cells[8, 8].Text;
                        }
                        // saved again after reopening, it keeps the code
                        Call(form, "tsbSave_Click");
                        form.Close();
                    }
                }
            });
            // Exactly two messages, both 保存成功: neither save may be refused or warned about.
            Assert.Equal(new[] { "frmOkMsg: 保存成功！", "frmOkMsg: 保存成功！" }, ui.Messages);
            Assert.Equal("白酒制造 1512", shown);
            // Only one deed-tax row may exist, and it stores just the industry code from the "name
            // code" text.
            Assert.Equal("1512", BLLInstance.CreateTS_QS_21901001().GetModelList("1=1").Single().zrf_hy);
        }
    
        [Fact]
        public void WithholdingReportExtractsEveryDetailLine()
        {
            string shown = null;
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                using (frmTS_DKDJ form = new frmTS_DKDJ())
                {
                    form.Show();
                    Application.DoEvents();
                    FpSpread spread = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
                    // The private flag is set before each change of ActiveSheet, as the form
                    // expects when the sheet is switched.
                    form.GetType().GetField("bIsClickSheet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
                    spread.ActiveSheet = Sheet(form, 29901002);
                    Call(form, "tsbAddLine_Click");
                    // Two 明细 lines with tax amounts 30 and 100 in columns 15 and 16. Extraction
                    // must carry each one's 品目 and amount into the 报告表.
                    Lines(spread.ActiveSheet, 5, new[]
                    {
                        new[] { "1", "91230100000000000X", "示例供货商", "印花税", "101110101", "20261101", "20261130", "购销合同", "", "100000", "", "", "0.0003", "", "", "30", "30" },
                        new[] { "2", "91230100000000001X", "示例承包商", "印花税", "101110102", "20261101", "20261130", "加工承揽合同", "", "200000", "", "", "0.0005", "", "", "100", "100" }
                    });
                    Call(form, "tsbSave_Click");
                    form.GetType().GetField("bIsClickSheet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
                    spread.ActiveSheet = Sheet(form, 29901001);
                    Call(form, "tsbExtract_Click");
                    SheetView report = Sheet(form, 29901001);
                    // The 报告表 lines are rows 4 and 5, with the 品目 code in column 1 and the amount
                    // in column 10.
                    shown = report.Cells[4, 1].Value + " " + report.Cells[4, 10].Text + ", " + report.Cells[5, 1].Value + " " + report.Cells[5, 10].Text;
                    form.Close();
                }
            });
            Assert.Equal("101110101 30.00, 101110102 100.00", shown);
        }
    
        [Fact]
        public void EntrustedCollectionSumsItsLinesExtractsTheDetailAndIsDeclaredFromItsOwnButton()
        {
            string total = null, extracted = null, locked = null;
            // the dialog's 申报 once its Shown has picked 委托代征 and listed its reports (before, 申报 returns doing nothing)
            UiRun ui = new UiRun { OnOtherForm = f => { if (f is frmTS_SB_Declare) ResourceTaxReliefTests.DeclareWhenListed(f, () => { }); } };
            ui.Run(() =>
            {
                using (frmTS_WTDZSK form = new frmTS_WTDZSK())
                {
                    form.Show();
                    Application.DoEvents();
                    FpSpread spread = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
                    SheetView report = Sheet(form, 1501);
                    Call(form, "tsbAddLine_Click");
                    Lines(report, 5, new[]
                    {
                        new[] { "白酒制造", "城市维护建设税", "市区（增值税附征）", "2026-11-01", "2026-11-30", "10000", "0.07", "", "700", "0", "0", "700", "700", "1" },
                        new[] { "白酒制造", "城市维护建设税", "市区（增值税附征）", "2026-11-01", "2026-11-30", "3000", "0.1", "", "300", "0", "0", "300", "300", "1" }
                    });
                    // The 合计 row (row 7) must already sum the two typed lines: 700 + 300 =
                    // 1000.00.
                    total = report.Cells[7, 8].Text;
                    // frmTS_WTDZSK exposes bIsClickSheet directly, so no reflection is needed.
                    form.bIsClickSheet = true;
                    spread.ActiveSheet = Sheet(form, 1502);
                    SheetView detail = Sheet(form, 1502);
                    Call(form, "tsbAddLine_Click");
                    Lines(detail, 4, new[]
                    {
                        new[] { "230102198001010011", "李四", "", "", "", "", "", "白酒制造", "10109 城市维护建设税", "市区（增值税附征）", "", "2026-11-01", "2026-11-30", "10000", "0.07" },
                        new[] { "230102198001010022", "王五", "", "", "", "", "", "白酒制造", "10109 城市维护建设税", "市区（增值税附征）", "", "2026-11-01", "2026-11-30", "3000", "0.1" }
                    });
                    Call(form, "tsbSave_Click");
                    form.bIsClickSheet = true;
                    spread.ActiveSheet = report;
                    Call(form, "tsbExtract_Click");
                    // After 提取, rows 5 and 6 hold each 明细 line's amount in columns 8 and 11, and
                    // row 7 their total.
                    extracted = report.Cells[5, 8].Text + " " + report.Cells[6, 8].Text + " " + report.Cells[7, 8].Text + ", " + report.Cells[5, 11].Text + " " + report.Cells[6, 11].Text;
                    Call(form, "tsbSave_Click");
                    Call(form, "tsbDeclare_Click");
                    // Reads Enabled from the form's private tool strip item fields.
                    Func<string, bool> enabled = name => ((ToolStripItem)typeof(frmTS_WTDZSK).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Enabled;
                    locked = report.Cells[0, 0].ForeColor.Name + " 保存 " + enabled("tsbSave") + " 申报 " + enabled("tsbDeclare");
                    form.Close();
                }
            });
            Assert.Equal("1000.00", total);
            // 提取 carries each 明细 line's 本期应代征税额 (应征 − 减免 − [20]) as the 报告表's, the amount the bureau answers
            Assert.Equal("700.00 300.00 1000.00, 700.00 300.00", extracted);
            Assert.Contains(ui.Messages, m => m.StartsWith("frmOkMsg: 申报成功"));
            // The latest submission of Kind sb records the bureau's Ybtse, which must equal the
            // 1000.00 the two lines sum to.
            Assert.Equal("1000.00", ((System.Xml.XmlElement)LastSubmission().ParentNode.SelectSingleNode("Submission[@Kind='sb'][last()]")).GetAttribute("Ybtse"));
            // the declaration carries both report lines (it reads the month the form saves under)
            Assert.Equal(3, LastSubmission()["Request"].InnerText.Split(new[] { "<wtdzskbgbGridlb>" }, StringSplitOptions.None).Length);
            // and both 明细 lines (the required 明细报告表 counts as picked), their dates as yyyy-MM-dd
            Assert.Equal(new[] { "230102198001010011 2026-11-01", "230102198001010022 2026-11-01" }, new System.Xml.XmlDocument { InnerXml = LastSubmission()["Request"].InnerText }
                .GetElementsByTagName("wtdzskmxbgbGridlb").OfType<System.Xml.XmlElement>().Select(r => r["hc2"].InnerText + " " + r["hc12"].InnerText));
            // once declared the sheet in front locks at once, as 营业税's and 附加税费's do; the record, as the stand-in,
            // keeps the month and the levy the declaration sent (not last month and the 凭证种类 BDA0610130)
            Assert.Equal("Red 保存 False 申报 False", locked);
            // The first day of the current month. The record must run from it to the month's last
            // day and carry levy 10109.
            DateTime month = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            var record = BLLInstance.CreateTS_SB_SBXX().GetModelList("SZLB=150").Single();
            Assert.Equal(new object[] { month, month.AddMonths(1).AddDays(-1), "10109" }, new object[] { record.QSSQ, record.ZZSQ, record.ZSXM_DM });
            System.Xml.XmlElement filed = (System.Xml.XmlElement)LastSubmission().ParentNode.SelectSingleNode("Submission[@Kind='sb'][last()]");
            Assert.Equal("10109 " + month.ToString("yyyy-MM-dd"), filed.GetAttribute("Zsxm") + " " + filed.GetAttribute("Sssqq"));
        }
    
        [Fact]
        public void EntrustedCollectionDetailLineOfAPayerTheBureauDoesNotKnowGoesWithoutTheLineBeforesRegistration()
        {
            string[] sent = null;
            new UiRun().Run(() =>
            {
                using (frmTS_WTDZSK form = new frmTS_WTDZSK())
                {
                    form.Show();
                    Application.DoEvents();
                    FpSpread spread = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
                    form.bIsClickSheet = true;
                    spread.ActiveSheet = Sheet(form, 1502);
                    Call(form, "tsbAddLine_Click");
                    // the first payer is registered with the bureau, the second is not
                    Lines(spread.ActiveSheet, 4, new[]
                    {
                        new[] { TaxBureauServer.Nsrsbh, "示例纳税人有限公司", "", "", "", "", "", "白酒制造", "10109 城市维护建设税", "市区（增值税附征）", "", "2026-11-01", "2026-11-30", "10000", "0.07" },
                        new[] { "230102198001010099", "王五", "", "", "", "", "", "白酒制造", "10109 城市维护建设税", "市区（增值税附征）", "", "2026-11-01", "2026-11-30", "3000", "0.1" }
                    });
                    Call(form, "tsbSave_Click");
                    form.Close();
                }
                // GetBwData packs the saved 明细 for the month. hc24 carries the payer's
                // registration number: Djxh for the registered payer, and empty for the unknown
                // one.
                sent = new System.Xml.XmlDocument { InnerXml = new SB_PackData_WTDZ().GetBwData(EnumMonthSeasonYear.month) }
                    .GetElementsByTagName("wtdzskmxbgbGridlb").OfType<System.Xml.XmlElement>().Select(r => r["hc2"].InnerText + " " + r["hc24"].InnerText).ToArray();
            });
            Assert.Equal(new[] { TaxBureauServer.Nsrsbh + " " + Djxh, "230102198001010099 " }, sent);
        }

        [Fact]
        public void EntrustedCollectionReopensWhateverItLeftEmptyAndExtractsEveryDetailLine()
        {
            string[] shown = new string[3];
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                // Pass 0 saves a line with periods only, pass 1 fills the 明细 and extracts into the
                // 报告表, and pass 2 only reopens. shown[0] is not asserted.
                for (int pass = 0; pass < 3; pass++)
                    using (frmTS_WTDZSK form = new frmTS_WTDZSK())
                    {
                        form.Show();
                        Application.DoEvents();
                        FpSpread spread = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
                        SheetView report = Sheet(form, 1501);
                        if (pass == 0)
                        {
                            // a 报告表 line saved with its periods only (所属行业 left empty)
                            Lines(report, 5, new[] { new[] { null, null, null, "2026-11-01", "2026-11-30" } });
                            Call(form, "tsbSave_Click");
                        }
                        else if (pass == 1)
                        {
                            // the 明细 is filled and saved on its own, two lines of one item and rate; 提取 then fills the 报告表
                            form.bIsClickSheet = true;
                            spread.ActiveSheet = Sheet(form, 1502);
                            Call(form, "tsbAddLine_Click");
                            Lines(spread.ActiveSheet, 4, new[]
                            {
                                new[] { "230102198001010011", "李四", "", "", "", "", "", "白酒制造", "教育费附加", "增值税教育费附加", "", "2026-11-01", "2026-11-30", "23333.33", "0.03" },
                                new[] { "230102198001010022", "王五", "", "", "", "", "", "白酒制造", "教育费附加", "增值税教育费附加", "", "2026-11-01", "2026-11-30", "10000", "0.03" }
                            });
                            Call(form, "tsbSave_Click");
                            form.bIsClickSheet = true;
                            spread.ActiveSheet = report;
                            Call(form, "tsbExtract_Click");
                            Call(form, "tsbSave_Click");
                        }
                        // Row 5 holds the 报告表 line's base (column 5), its tax (column 11) and 代征户数
                        // (column 13); row 6 is 合计. The bases 23333.33 + 10000 give 33333.33, and
                        // 33333.33 × 0.03 = 999.9999, expected as 1000.00.
                        shown[pass] = report.Cells[5, 5].Text + " " + report.Cells[5, 11].Text + " " + report.Cells[5, 13].Text + ", " + report.Cells[6, 0].Text + " " + report.Cells[6, 11].Text;
                        form.Close();
                    }
            });
            // No pass may raise a warning, including saving the line left partly empty.
            Assert.DoesNotContain(ui.Messages, m => m.StartsWith("frmWarnMsg"));
            // one 报告表 line for the item and rate sums both 明细 lines (代征户数 2), after 提取 and after reopening: the
            // 本期应代征税额 the declaration sends as ydzse
            Assert.Equal(new[] { "33333.33 1000.00 2.00, 合计 1000.00", "33333.33 1000.00 2.00, 合计 1000.00" }, shown.Skip(1));
        }

        [Fact]
        public void ReturnsComputeTheirPrintedFormulas()
        {
            Due("10114", "101140101", "06");
            Due("10118", "101180102", "06");
            Due("30299", "302990200", "11");
            // the withheld 资源税 as 提取 stores it: its rate in the registration, none in the 应申报 record
            DbHelperSQL.ExecuteSql("INSERT INTO TS_SFZRDXXB (DJXH, ZSXM_DM, ZSPM_DM, ZSZM_DM, NSQX_DM, ZSDLFS_DM, YXBZ, SLHDWSE, RDYXQQ, RDYXQZ) VALUES ('" + Djxh + "', '10107', '101071101', '', '06', '1', 'Y', 0.06, '2018-01-01', '9999-12-31')");
            DbHelperSQL.ExecuteSql("INSERT INTO TS_YSBXX (DJXH, NSRSBH, ZSXM_DM, ZSPM_DM, NSQXDM, ZSDLFSDM, ZSLHDWSE, ND, YF, SKSSQQ, SKSSQZ, SBQX) VALUES ('" + Djxh + "', '"
                + TaxBureauServer.Nsrsbh + "', '10107', '101071101', '06', '1', 0, '" + DateTime.Now.Year + "', '" + DateTime.Now.Month.ToString("00") + "', '20261101', '20261130', '29991215')");
            PublicInfo.Sys_Comp.DHHM = "0451-00000000";
            string shown = null;
            // Every item picker that opens is confirmed with its 确定 button, through BeginInvoke
            // once its loop runs.
            new UiRun { OnOtherForm = f => { if (f is frmTS_BB_ComLst_Only) f.BeginInvoke(new Action(() => f.Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick())); } }.Run(() =>
            {
                using (frmTS_QS deed = new frmTS_QS())
                using (frmTS_WHSYJSF fee = new frmTS_WHSYJSF())
                {
                    deed.Show();
                    fee.Show();
                    Application.DoEvents();
                    SheetView s = Sheet(deed, 21901001), f = Sheet(fee, 22601001);
                    // Deed: 1000000 × 0.03 gives 30000.00 in row 15, column 2, and 30000 − 1000
                    // gives 29000.00 in column 8.
                    s.Cells[14, 5].Text = "1000000";
                    s.Cells[14, 8].Text = "0.03";
                    s.Cells[15, 6].Text = "1000";
                    // Cultural fee: 10000 with 3 gives 300.00 in column 3, and 300 − 50 − 100
                    // gives 150.00 in column 6.
                    Lines(f, 5, new[] { new[] { null, "10000", "3", null, "50", "100" } });
                    shown = s.Cells[15, 2].Text + " " + s.Cells[15, 8].Text + ", " + f.Cells[5, 3].Text + " " + f.Cells[5, 6].Text;
                    deed.Close();
                    fee.Close();
                    using (frmTS_CCS vehicle = new frmTS_CCS())
                    {
                        vehicle.Show();
                        Application.DoEvents();
                        SheetView v = Sheet(vehicle, 21401001);
                        v.Cells[8, 6].Text = "2";
                        v.Cells[8, 7].Text = "300";
                        v.Cells[8, 9].Text = "100";
                        v.Cells[8, 16].Text = "200";
                        // 年应纳 = 6×7, 当年应缴 = 8−9−12, 本期应补（退）= 15−16
                        shown += ", " + v.Cells[8, 8].Text + " " + v.Cells[8, 15].Text + " " + v.Cells[8, 17].Text;
                        vehicle.Close();
                    }
                    using (frmTS_GDZYS land = new frmTS_GDZYS())
                    using (frmTS_TYSB general = new frmTS_TYSB())
                    using (frmTS_DKDJ withholding = new frmTS_DKDJ())
                    {
                        land.Show();
                        general.Show();
                        withholding.Show();
                        Application.DoEvents();
                        SheetView l = Sheet(land, 21801001), g = Sheet(general, 20002001);
                        // 应缴税额 = 计征税额 − 减税税额 − 免税税额 − 减征税额 − 已缴税额
                        Lines(l, 12, new[] { new[] { null, null, null, "1000", null, null, null, "30", null, null, null, null, "5000", null, null, null, null, null, "1000" } });
                        // 7 = 5−6, 10 = 7×8−9 (8 the rate in percent, as the form shows it), 13 = 10−11−12
                        Lines(g, 5, new[] { new[] { null, null, null, null, "12000", "2000", null, "1", "10", null, "20", "30" } });
                        shown += ", " + l.Cells[12, 19].Text + ", " + g.Cells[5, 6].Text + " " + g.Cells[5, 9].Text + " " + g.Cells[5, 12].Text;
                        // 通用代扣代缴's 明细: picking the 征收品目 takes the registration's rate
                        FpSpread spread = withholding.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
                        withholding.GetType().GetField("bIsClickSheet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(withholding, true);
                        spread.ActiveSheet = Sheet(withholding, 29901002);
                        // The 征收项目 is set before the click, so the 品目 picker is for 资源税.
                        spread.ActiveSheet.Cells[5, 3].Value = "资源税";
                        withholding.GetType().GetMethod("fpSpread1_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(withholding, new object[] { null,
                            Activator.CreateInstance(typeof(CellClickEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { null, 5, 4, 0, 0, MouseButtons.Left, false, false }, null) });
                        // Column 12 is the rate taken from the registration, shown with six
                        // decimals.
                        shown += ", " + spread.ActiveSheet.Cells[5, 12].Text;
                        land.Close();
                        general.Close();
                        withholding.Close();
                    }
                }
            });
            // The expected values in the order appended: deed, fee, vehicle, farmland, general
            // return, then the withholding rate.
            Assert.Equal("30000.00 29000.00, 300.00 150.00, 600.00 500.00 300.00, 24000.00, 10000.00 90.00 40.00, 0.060000", shown);
        }
    
        [Fact]
        public void ResourceTaxScheduleButtonsAddAndRemoveLines()
        {
            int[] rows = new int[3];
            new UiRun().Run(() =>
            {
                using (frmTS_ZYS form = new frmTS_ZYS())
                {
                    form.Show();
                    Application.DoEvents();
                    FpSpread spread = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
                    form.GetType().GetField("bIsClickSheet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
                    // The third schedule is made active so the buttons act on it.
                    spread.ActiveSheet = Sheet(form, 20703003);
                    ToolStrip bar = form.Controls.Find("toolStrip1", true).OfType<ToolStrip>().First();
                    rows[0] = spread.ActiveSheet.RowCount;
                    // PerformClick goes through the tool strip buttons themselves rather than
                    // calling their handlers.
                    bar.Items["tsbAddLine"].PerformClick();
                    rows[1] = spread.ActiveSheet.RowCount;
                    spread.ActiveSheet.SetActiveCell(8, 1);
                    bar.Items["tsbDeleteLine"].PerformClick();
                    rows[2] = spread.ActiveSheet.RowCount;
                    form.Close();
                }
            });
            // Adding must grow the schedule by one row, and deleting the active row 8 must return
            // it to its first count.
            Assert.Equal(new[] { rows[0], rows[0] + 1, rows[0] }, rows);
        }
    
        [Fact]
        public void ResourceTaxRawOreScheduleListsTheRegisteredItemExtractionTakesItsRateAndTheLinesAreDeclared()
        {
            // as the extraction stores the registration: no 征收子目 (''), its rate in SLHDWSE
            DbHelperSQL.ExecuteSql("INSERT INTO TS_SFZRDXXB (DJXH, ZSXM_DM, ZSPM_DM, ZSZM_DM, NSQX_DM, ZSDLFS_DM, YXBZ, SLHDWSE, RDYXQQ, RDYXQZ) VALUES ('" + Djxh + "', '10107', '101071101', '', '06', '0', 'Y', 0.06, '2018-01-01', '9999-12-31')");
            // The 应申报 record is filed under the current year and month, in the same way Due does
            // it.
            DbHelperSQL.ExecuteSql("INSERT INTO TS_YSBXX (DJXH, NSRSBH, ZSXM_DM, ZSPM_DM, NSQXDM, ZSDLFSDM, SKSSQQ, SKSSQZ, ND, YF) VALUES ('" + Djxh + "', '" + TaxBureauServer.Nsrsbh + "', '10107', '101071101', '06', '0', '20261101', '20261130', '"
                + DateTime.Now.Year + "', '" + DateTime.Now.Month.ToString("00") + "')");
            string listed = null, rate = null, again = null;
            // The picker's listed item texts are recorded before 确定 is clicked, so the test can
            // check which 品目 it offered.
            UiRun ui = new UiRun { OnOtherForm = f => { if (f is frmTS_BB_ComLst_Only) f.BeginInvoke(new Action(() =>
            {
                listed = string.Join(",", f.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text));
                f.Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();
            }));
                if (f is frmTS_SB_Declare) ResourceTaxReliefTests.DeclareWhenListed(f, () => { }); } };
            ui.Run(() =>
            {
                using (frmTS_ZYS form = new frmTS_ZYS())
                {
                    form.Show();
                    Application.DoEvents();
                    FpSpread spread = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
                    form.GetType().GetField("bIsClickSheet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
                    spread.ActiveSheet = Sheet(form, 20703002);
                    SheetView one = Sheet(form, 20703002);
                    // A click on row 7, column 1 of the raw-ore schedule opens the 品目 picker
                    // handled above.
                    form.GetType().GetMethod("fpSpread1_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null,
                        Activator.CreateInstance(typeof(CellClickEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { null, 7, 1, 0, 0, MouseButtons.Left, false, false }, null) });
                    // Column 11 holds the 销售量 1000, which the request must carry as xsl.
                    Lines(one, 7, new[] { new[] { null, null, null, "100000", null, null, null, null, null, "100000", "0211-吨", "1000" } });
                    Call(form, "tsbSave_Click");
                    form.GetType().GetField("bIsClickSheet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
                    spread.ActiveSheet = Sheet(form, 20703001);
                    Call(form, "tsbExtract_Click");
                    // After 提取, row 8 of the main sheet carries the registered 品目 in column 0 and
                    // its rate in column 6.
                    rate = Sheet(form, 20703001).Cells[8, 0].Value + " " + Sheet(form, 20703001).Cells[8, 6].Text;
                    // the line's tax typed, saved and declared
                    Lines(Sheet(form, 20703001), 8, new[] { new[] { null, null, null, null, null, null, null, "6000", "0", "0", "0", "6000" } });
                    Call(form, "tsbSave_Click");
                    Call(form, "tsbDeclare_Click");
                    form.Close();
                }
                // reopened, the saved line (a 品目 with no 子目) shows again
                using (frmTS_ZYS form = new frmTS_ZYS())
                {
                    form.Show();
                    Application.DoEvents();
                    // Column 4 of the saved line must show the 1000 again after reopening.
                    again = Sheet(form, 20703001).Cells[8, 4].Text;
                    form.Close();
                }
            });
            Assert.Equal("101071101", listed);
            Assert.Equal("101071101 0.06", rate);
            Assert.Equal("1000.00", again);
            // the schedule's and the main sheet's line, with the 计税销售量 the schedule computes (15=11+14), and no 合计 row
            string request = LastSubmission().SelectSingleNode("Request").InnerText;
            Assert.Contains("<xsl>1000</xsl>", request);
            // The request must not contain the 合计 row.
            Assert.DoesNotContain("合计", request);
            Assert.Equal(6000m, BLLInstance.CreateTS_SB_SBXX().GetModelList("SZLB=10107").Single().YBTSE);
        }

        [Fact]
        public void ChosenRegistrationKeepsItsTaxKindForTheEntrustedCollectionView()
        {
            // Set to 9 beforehand, so the assertion shows that the choice replaced it.
            PublicInfo.Sys_Comp.G3_gdslxDm = 9;
            bool chosen = false;
            // The registration chooser is confirmed with the first item on its tool strip.
            UiRun ui = new UiRun { OnOtherForm = f => { if (f is frmODSys_CompS_DJXH) f.BeginInvoke(new Action(() => f.Controls.OfType<ToolStrip>().Single().Items[0].PerformClick())); } };
            // SelectDjxh runs inside UiRun so the chooser's dialog is handled, and its result is
            // kept.
            ui.Run(() => chosen = new Pelbevio.eTax.OnlineDeclare.Forms.ImportCompanyInfo().SelectDjxh(0));
            Assert.True(chosen);
            // the known taxpayer's registration is national (gdslxDm 1): 委托代征申报 opens QT_KT_WTDZCmdView, not nothing
            Assert.Equal(1, PublicInfo.Sys_Comp.G3_gdslxDm);
        }
    
        [Fact]
        public void LandAppreciationTaxLineAddedSavesAndReopensInTheTotal()
        {
            DbHelperSQL.ExecuteSql("INSERT INTO TS_SFZRDXXB (DJXH, ZSXM_DM, ZSPM_DM, NSQX_DM, ZSDLFS_DM, YXBZ, SLHDWSE, RDYXQQ, RDYXQZ) VALUES ('" + Djxh + "', '10113', '101130501', '06', '0', 'Y', 0.02, '2018-01-01', '9999-12-31')");
            DbHelperSQL.ExecuteSql("INSERT INTO TS_YSBXX (DJXH, NSRSBH, ZSXM_DM, ZSPM_DM, NSQXDM, ZSDLFSDM, ND, YF, SKSSQQ, SKSSQZ, SBQX) VALUES ('" + Djxh + "', '"
                + TaxBureauServer.Nsrsbh + "', '10113', '101130501', '06', '0', '" + DateTime.Now.Year + "', '" + DateTime.Now.Month.ToString("00") + "', '20261101', '20261130', '2026-12-15')");
            string shown = null;
            UiRun ui = new UiRun { OnOtherForm = f =>
            {
                // The project picker's first item is selected and confirmed.
                if (f is frmTS_TDZZSXMXX) f.BeginInvoke(new Action(() => { f.Controls.OfType<ListView>().Single().Items[0].Selected = true; Call(f, "btnOK_Click"); }));
            } };
            ui.Run(() =>
            {
                for (int pass = 0; pass < 2; pass++)
                    using (frmTS_TDZZS form = new frmTS_TDZZS())
                    {
                        form.Show();
                        Application.DoEvents();
                        SheetView s = Sheet(form, 21301001);
                        // Extraction runs only on the first pass; the second pass must rebuild the
                        // lines from what was saved.
                        if (pass == 0) Call(form, "tsbExtract_Click");
                        // the project picker, as a click on 项目编号 opens it
                        form.GetType().GetMethod("fpSpread1_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null,
                            Activator.CreateInstance(typeof(CellClickEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { null, 2, 6, 0, 0, MouseButtons.Left, false, false }, null) });
                        if (pass == 0)
                        {
                            Call(form, "tsbAddLine_Click");
                            s.Cells[6, 5].Text = "100000";
                            s.Cells[7, 5].Text = "50000";
                            Call(form, "tsbSave_Click");
                        }
                        else shown = s.Cells[7, 9].Text + " " + s.Cells[8, 0].Text + " " + s.Cells[8, 11].Text;
                        form.Close();
                    }
            });
            Assert.Equal("1000.00 合计 3000.00", shown);
        }

        [Fact]
        public void LandAppreciationTaxProjectPickedShowsOnlyItsOwnSavedLines()
        {
            string project = "TZ230102000001", shown = null;
            UiRun ui = new UiRun { OnOtherForm = f =>
            {
                // The picker selects the item whose text equals project when it opens. The lambda
                // reads the variable at that time, so reassigning project changes which item the
                // next pick selects.
                if (f is frmTS_TDZZSXMXX) f.BeginInvoke(new Action(() => { f.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Single(i => i.Text == project).Selected = true; Call(f, "btnOK_Click"); }));
            } };
            ui.Run(() =>
            {
                using (frmTS_TDZZS form = new frmTS_TDZZS())
                {
                    form.Show();
                    Application.DoEvents();
                    SheetView s = Sheet(form, 21301001);
                    Call(form, "tsbExtract_Click");
                    // The second project is inserted after extraction, so the picker lists it.
                    DbHelperSQL.ExecuteSql("INSERT INTO TS_TDZZSXMXX (DJXH, TDZZSXMBH, TDZZSXMMC) VALUES ('" + Djxh + "', 'TZ230102000002', '第二项目')");
                    Action pick = () => form.GetType().GetMethod("fpSpread1_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null,
                        Activator.CreateInstance(typeof(CellClickEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { null, 2, 6, 0, 0, MouseButtons.Left, false, false }, null) });
                    // the first project saved with one line, the second with two, then the first picked again
                    pick();
                    s.Cells[6, 5].Text = "100000";
                    Call(form, "tsbSave_Click");
                    project = "TZ230102000002";
                    pick();
                    Call(form, "tsbAddLine_Click");
                    s.Cells[7, 5].Text = "50000";
                    Call(form, "tsbSave_Click");
                    project = "TZ230102000001";
                    pick();
                    // With the first project picked again, row 7 must be its 合计 row, showing that
                    // project's single 100000 line and none of the second project's two lines.
                    shown = s.Cells[7, 0].Text + " " + s.Cells[7, 5].Text;
                    form.Close();
                }
            });
            Assert.Equal("合计 100000.00", shown);
        }

        [Fact]
        public void LandAppreciationTaxLineOfATaxpayerWithoutRegistrationSavesAndReopens()
        {
            string shown = null;
            UiRun ui = new UiRun { OnOtherForm = f =>
            {
                if (f is frmTS_TDZZSXMXX) f.BeginInvoke(new Action(() => { f.Controls.OfType<ListView>().Single().Items[0].Selected = true; Call(f, "btnOK_Click"); }));
            } };
            ui.Run(() =>
            {
                for (int pass = 0; pass < 2; pass++)
                    using (frmTS_TDZZS form = new frmTS_TDZZS())
                    {
                        form.Show();
                        Application.DoEvents();
                        SheetView s = Sheet(form, 21301001);
                        // No registration was inserted in this test, so extraction finds nothing
                        // to take for the line.
                        if (pass == 0) Call(form, "tsbExtract_Click");
                        // no registration: line 1 has no 房产类型 to take
                        form.GetType().GetMethod("fpSpread1_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null,
                            Activator.CreateInstance(typeof(CellClickEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { null, 2, 6, 0, 0, MouseButtons.Left, false, false }, null) });
                        if (pass == 0)
                        {
                            s.Cells[6, 5].Text = "100000";
                            Call(form, "tsbSave_Click");
                        }
                        else shown = s.Cells[6, 5].Text;
                        form.Close();
                    }
            });
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            // The cell text is parsed as a decimal, so the check holds whatever number format the
            // form shows.
            Assert.Equal(100000m, TS_DataConvert.GetDecimalFromCellText(shown));
        }

        [Fact]
        public void EnvironmentalTaxSourcePickerNamesItsColumns()
        {
            string heads = null;
            new UiRun().Run(() =>
            {
                using (frmTS_HBS_ComLst_dqs pick = new frmTS_HBS_ComLst_dqs())
                {
                    // The list is filled before Show, so the grid is built from it.
                    pick.lst_sq.Add(new Pelbevio.eTax.TaxService.Model.TS_HBS_10121001_dqs { sybh = "S001", pfkbh = "DA001", jsff = "1" });
                    pick.Show();
                    Application.DoEvents();
                    DataGridView grid = pick.Controls.OfType<DataGridView>().Single();
                    // The header texts are sorted and joined, so the checks do not depend on
                    // column order.
                    heads = string.Join(",", grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).OrderBy(h => h));
                    pick.Close();
                }
            });
            // The jsff field must not appear under its own name as a header, while the source's
            // 排放口编号 column must be named.
            Assert.DoesNotContain("jsff", heads);
            Assert.Contains("排放口编号", heads);
        }
    }
}
