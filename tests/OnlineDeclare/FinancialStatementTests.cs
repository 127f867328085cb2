/*
 * Drives the financial-statement and related-party report forms in-process to check what they
 * save. A test puts a company of one CW_LB into the static PublicInfo.Sys_Comp and opens a form
 * inside a UiRun. It activates a sheet by invoking the form's tab-click and sheet-changed
 * handlers, types figures and invokes the save handler, then opens a second form and reads the
 * same cells back. Messages the forms raise are gathered in UiRun.Messages and compared as
 * strings. Some tests rename a figures table around 全部保存 so that one sheet cannot load, then
 * rename it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Xunit;

namespace Pelbevio.eTax.Tests.ODFinancial
{
    /// <summary>
    /// The national financial statements (part E of the return data): each statement form the tree picks by the company's
    /// accounting system (Sys_Comp.CW_LB) opens its sheets from the report rows and layouts, checks a sheet as its code does
    /// and saves figures that show again in a new form.
    /// </summary>
    public class FinancialStatementTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// Captured when xUnit creates the instance, before Company replaces it, and put back in
        /// Dispose.
        /// </summary>
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public void Dispose()
        {
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        /// <summary>
        /// Only sets the static company; nothing is written to the database. Every field except
        /// CW_LB is fixed, so each test uses the same taxpayer id and djxh.
        /// </summary>
        private static void Company(int cwLb)
        {
            PublicInfo.Sys_Comp = new Sys_Comp { NSRSBH = "912301000000000001", NSRMC = "示例纳税人有限公司", G3_djxh = "10112301000000000001", FxDjxh = "10112301000000000001", CIsDefault = 1, CW_LB = cwLb, CW_YJNBZ = 2 };
        }

        /// <summary>
        /// The handler is looked up by exact name among public and non-public instance methods and
        /// invoked with a null sender; withArgs false also passes null event args. If no method has
        /// that name, GetMethod returns null and Invoke throws, failing the test.
        /// </summary>
        private static void Call(Form form, string method, bool withArgs = true)
        {
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, new object[] { null, withArgs ? EventArgs.Empty : null });
        }

        /// <summary>Makes the sheet of report bdh the active one the way a tab click does, so that its layout and data load.</summary>
        private static SheetView Show(Form form, int bdh)
        {
            FpSpread spread = (FpSpread)form.GetType().GetField("fpSpread1", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
            // Each sheet's Tag holds its report number as a boxed int, e.g. 913; the cast and
            // Single fail unless exactly one sheet carries bdh.
            SheetView sheet = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == bdh);
            // Tab click, then the ActiveSheet change, then the changed handler: the order in which
            // a real tab click raises them.
            Call(form, "fpSpread1_SheetTabClick", false);
            spread.ActiveSheet = sheet;
            Call(form, "fpSpread1_ActiveSheetChanged");
            // Read back from the spread, so the caller gets whatever sheet the handler left
            // active.
            return spread.ActiveSheet;
        }

        /// <summary>Opens the form, types the figures into sheet bdh and saves it with the form's 保存; then reads the cells in a new form.</summary>
        private static string[] SaveAndReload(Func<Form> make, int bdh, int[][] cells, string text, UiRun ui, Action<SheetView> fill = null)
        {
            string[] shown = null;
            ui.Run(() =>
            {
                // Pass 0 types and saves with one form. Pass 1 builds a fresh form, so the cells
                // it shows come from what was saved, not from the first form's memory.
                for (int pass = 0; pass < 2; pass++)
                {
                    Form form = make();
                    form.Show();
                    Application.DoEvents();
                    SheetView sheet = Show(form, bdh);
                    if (pass == 0)
                    {
                        foreach (int[] c in cells)
                        {
                            // A locked cell means the coordinates miss the input area, so the test
                            // fails here, naming the form, report and cell.
                            Assert.False(sheet.Cells[c[0], c[1]].Locked, form.Name + " " + bdh + ": [" + c[0] + "," + c[1] + "] is not an input cell");
                            sheet.Cells[c[0], c[1]].Text = text;
                        }
                        // fill runs after the typed figures and before the save, for cells set
                        // through Value or with their own text.
                        if (fill != null) fill(sheet);
                        // A refused save still goes on to pass 1, whose readings the refusal tests
                        // ignore.
                        Call(form, "tsbSave_Click");
                    }
                    else
                    {
                        // Text gives the cell as formatted, e.g. "1500" typed reads back as
                        // "1500.00".
                        shown = cells.Select(c => sheet.Cells[c[0], c[1]].Text).ToArray();
                    }
                    form.Close();
                    form.Dispose();
                }
            });
            return shown;
        }

        [Fact]
        public void EachStatementFormSavesItsBalanceSheetAndShowsItAgain()
        {
            // CW_LB, the form the tree opens for it, the balance sheet and its two totals (assets; liabilities and equity), which the checks compare
            var forms = new List<Tuple<int, Func<Form>, int, int[][]>>
            {
                Tuple.Create<int, Func<Form>, int, int[][]>(1, () => new frmOD_CW_XQY(), 913, new[] { new[] { 36, 2 }, new[] { 36, 6 } }),
                Tuple.Create<int, Func<Form>, int, int[][]>(0, () => new frmOD_CW_YBQY(), 924, new[] { new[] { 39, 2 }, new[] { 45, 6 } }),
                Tuple.Create<int, Func<Form>, int, int[][]>(99, () => new frmOD_CW_JTQY(), 914, new[] { new[] { 39, 2 }, new[] { 45, 6 } }),
                Tuple.Create<int, Func<Form>, int, int[][]>(3, () => new frmOD_CW_YH(), 934, new[] { new[] { 40, 2 }, new[] { 40, 6 } }),
                Tuple.Create<int, Func<Form>, int, int[][]>(4, () => new frmOD_CW_BX(), 944, new[] { new[] { 47, 2 }, new[] { 47, 6 } }),
                Tuple.Create<int, Func<Form>, int, int[][]>(5, () => new frmOD_CW_ZQ(), 954, new[] { new[] { 43, 2 }, new[] { 43, 6 } }),
                Tuple.Create<int, Func<Form>, int, int[][]>(6, () => new frmOD_CW_DB(), 963, new[] { new[] { 53, 2 }, new[] { 53, 6 } }),
                Tuple.Create<int, Func<Form>, int, int[][]>(8, () => new frmOD_CW_SY(), 971, new[] { new[] { 33, 2 }, new[] { 33, 6 } }),
                Tuple.Create<int, Func<Form>, int, int[][]>(7, () => new frmOD_CW_FZ(), 994, new[] { new[] { 3, 2 }, new[] { 15, 3 } }),
            };
            // Each form gets its own UiRun, so one form's messages do not count for the next.
            foreach (var f in forms)
            {
                Company(f.Item1);
                UiRun ui = new UiRun();
                // The same figure goes into both totals, so the check that compares them agrees
                // and the save can succeed.
                string[] shown = SaveAndReload(f.Item2, f.Item3, f.Item4, "1500", ui);
                Assert.True(ui.Messages.Contains("frmOkMsg: 保存成功！"), f.Item3 + ": " + string.Join(" | ", ui.Messages));
                // On failure, the message adds the BXH:BDH:SSSQ keys of OD_BB_BSY and the LC=QMYE
                // pairs of OD_CW_XQY_Zcfzb, gathered with group_concat, to show what reached the
                // database.
                Assert.True(shown.SequenceEqual(new[] { "1500.00", "1500.00" }), f.Item3 + ": " + string.Join(",", shown) + " | " + string.Join(" | ", ui.Messages) + " | " + Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query("select group_concat(BXH||':'||BDH||':'||SSSQ) from OD_BB_BSY").Tables[0].Rows[0][0] + " | " + Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query("select group_concat(LC||'='||QMYE) from OD_CW_XQY_Zcfzb").Tables[0].Rows[0][0]);
            }
        }

        [Fact]
        public void PublicInstitutionSaveAllAfterASheetFailedToLoadKeepsThatSheetsSavedFigures()
        {
            Company(8);
            // 收入支出表 (972) saved with a figure on its first line
            UiRun saved = new UiRun();
            // A separate UiRun keeps this setup save's messages out of the list asserted below.
            SaveAndReload(() => new frmOD_CW_SY(), 972, new[] { new[] { 5, 2 } }, "800", saved);
            UiRun ui = new UiRun();
            string shown = null;
            ui.Run(() =>
            {
                Form form = new frmOD_CW_SY();
                form.Show();
                Application.DoEvents();
                // 全部保存 while the sheet's figures cannot be read, then again once they can
                Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql("alter table OD_CW_SY_Srzcb rename to OD_CW_SY_Srzcb_away");
                Call(form, "tsbSaveAll_Click");
                Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql("alter table OD_CW_SY_Srzcb_away rename to OD_CW_SY_Srzcb");
                // This second 全部保存 runs once the table is back. The read below shows that it did
                // not overwrite report 972 with the sheet that failed to load.
                Call(form, "tsbSaveAll_Click");
                form.Close();
                form.Dispose();
                Form again = new frmOD_CW_SY();
                again.Show();
                Application.DoEvents();
                shown = Show(again, 972).Cells[5, 2].Text;
                again.Close();
                again.Dispose();
            });
            // Everything up to the first space is dropped, e.g. "frmErrorMsg: 保存过程中出现错误！" becomes
            // "保存过程中出现错误！", so only the texts and their order are compared.
            Assert.Equal(new[] { "保存过程中出现错误！", "保存成功！" }, ui.Messages.Select(m => m.Substring(m.IndexOf(' ') + 1)).ToArray());
            Assert.Equal("800.00", shown);
        }

        [Fact]
        public void SmallEnterpriseNotesSaveAllThatCannotLoadASheetSaysSoInsteadOfSuccess()
        {
            Company(7);
            // 利润分配表 (994) saved once, so that 全部保存 reads its figures again
            SaveAndReload(() => new frmOD_CW_FZ(), 994, new[] { new[] { 3, 2 } }, "1500", new UiRun());
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                Form form = new frmOD_CW_FZ();
                form.Show();
                Application.DoEvents();
                Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql("alter table OD_CW_FZ_Lrfpb rename to OD_CW_FZ_Lrfpb_away");
                Call(form, "tsbSaveAll_Click");
                // The table is renamed back before Close, so the form closes against the restored
                // database.
                Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql("alter table OD_CW_FZ_Lrfpb_away rename to OD_CW_FZ_Lrfpb");
                form.Close();
                form.Dispose();
            });
            // Exactly one message: the error, with no 保存成功！ after it.
            Assert.Equal(new[] { "frmErrorMsg: 保存过程中出现错误！" }, ui.Messages);
        }

        [Fact]
        public void TheRelatedPartyReportChecksItsSummaryAndSavesIt()
        {
            Company(0);
            // 列1 of the summary's first line wants G102000 chosen as well, which it is not
            UiRun refused = new UiRun();
            // Only [5,2] of report 8003 gets a figure; the refusal is looked for among all
            // messages of that save.
            SaveAndReload(() => new frmOD_GL(), 8003, new[] { new[] { 5, 2 } }, "100", refused);
            Assert.Contains(refused.Messages, m => m.Contains("需要填写表G102000"));
            // 债资比例 needs no other sheet: with the 400 question answered (否), it is saved and shows again
            UiRun ui = new UiRun();
            string[] shown = SaveAndReload(() => new frmOD_GL(), 8003, new[] { new[] { 22, 0 }, new[] { 22, 3 } }, "250", ui, s => s.Cells[26, 2].Value = 1);
            Assert.True(ui.Messages.Contains("frmOkMsg: 保存成功！"), string.Join(" | ", ui.Messages));
            Assert.Equal(new[] { "250.00", "250.00" }, shown);
        }

        [Fact]
        public void TheRelatedPartyReportIsPackedFromItsSavedSheets()
        {
            Company(0);
            PublicInfo.Sys_Comp.ZGSWRY_DM = "";   // as the extracted company has it; the packer writes it into 受理信息
            // the currency list the 108/109/120 cells are looked up in (part D ships it)
            if (Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query("select count(*) from OD_BB_DM_HBDM where HBMC='人民币'").Tables[0].Rows[0][0].ToString() == "0")
                Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql("insert into OD_BB_DM_HBDM(HBMC,HBSZ_DM) values('人民币','156')");
            UiRun cover = new UiRun();
            // An empty cells array types nothing, so this only saves the cover sheet 8001 and
            // reads back an empty array.
            SaveAndReload(() => new frmOD_GL(), 8001, new int[0][], "", cover);
            // the enterprise: every question answered, one department, one manager, one shareholder; 119 股票市场 stays empty
            UiRun info = new UiRun();
            // [4,1] gets the company name. fill writes the rest, with [5,1] holding the same
            // taxpayer id as the static company.
            SaveAndReload(() => new frmOD_GL(), 8002, new[] { new[] { 4, 1 } }, "示例纳税人有限公司", info, s =>
            {
                s.Cells[2, 0].Value = 0;
                s.Cells[5, 1].Text = "912301000000000001";
                foreach (int r in new[] { 4, 5 }) { s.Cells[r, 6].Text = "230000 黑龙江省"; s.Cells[r, 8].Text = "230100 哈尔滨市"; }
                s.Cells[6, 1].Text = "软件开发"; s.Cells[7, 1].Text = "中华人民共和国"; s.Cells[8, 1].Text = "示例控股有限公司";
                s.Cells[7, 6].Text = "1000000"; s.Cells[8, 6].Text = "1000000"; s.Cells[7, 8].Text = "110 国有企业"; s.Cells[8, 8].Text = "支撑软件开发 6512";
                s.Cells[9, 3].Text = "张三";
                foreach (int[] c in new[] { new[] { 9, 1 }, new[] { 9, 8 }, new[] { 10, 2 }, new[] { 11, 1 }, new[] { 12, 1 }, new[] { 13, 2 }, new[] { 14, 1 }, new[] { 15, 1 }, new[] { 16, 1 }, new[] { 17, 1 }, new[] { 18, 1 }, new[] { 19, 2 }, new[] { 20, 7 }, new[] { 21, 5 }, new[] { 21, 7 } })
                    s.Cells[c[0], c[1]].Value = 1;
                s.Cells[21, 1].Value = 0;
                s.Cells[24, 1].Text = "财务部"; s.Cells[24, 2].Text = "哈尔滨市"; s.Cells[24, 6].Text = "5"; s.Cells[24, 7].Text = "全资";
                s.Cells[29, 1].Text = "总经理"; s.Cells[29, 2].Text = "张三"; s.Cells[29, 4].Text = "居民身份证"; s.Cells[29, 5].Text = "230102198001010011";
                s.Cells[29, 6].Text = "2020-01-01"; s.Cells[29, 7].Text = "2030-12-31"; s.Cells[29, 8].Text = "董事会";
                s.Cells[34, 1].Text = "示例控股有限公司"; s.Cells[34, 2].Text = "1 法人"; s.Cells[34, 4].Text = "110 国有企业"; s.Cells[34, 5].Text = "营业执照";
                s.Cells[34, 6].Text = "912301000000000009"; s.Cells[34, 7].Text = "2020-01-01"; s.Cells[34, 8].Text = "1";
            });
            Assert.True(info.Messages.Contains("frmOkMsg: 保存成功！"), string.Join(" | ", info.Messages));
            UiRun summary = new UiRun();
            // The summary is saved with the same [22,0] and [26,2] entries that the previous test
            // shows saving successfully.
            SaveAndReload(() => new frmOD_GL(), 8003, new[] { new[] { 22, 0 } }, "250", summary, s => s.Cells[26, 2].Value = 1);
            UiRun party = new UiRun();
            SaveAndReload(() => new frmOD_GL(), 8004, new[] { new[] { 4, 1 } }, "示例关联人", party,
                s => { s.Cells[4, 2].Text = "3 自然人"; s.Cells[4, 4].Text = "身份证"; s.Cells[4, 5].Text = "230102198001010022"; s.Cells[4, 7].Text = "2020-01-01"; s.Cells[4, 8].Text = "2030-12-31"; });
            Assert.True(party.Messages.Contains("frmOkMsg: 保存成功！"), string.Join(" | ", party.Messages));

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // GetBwData builds the annual package from the saved sheets and returns XML text,
            // parsed here so its nodes can be checked by path.
            doc.LoadXml(new SB_PackData_GL().GetBwData(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumMonthSeasonYear.年度));
            // The djxh is 10112301000000000001, set as both G3_djxh and FxDjxh of the static
            // company.
            Assert.Equal("10112301000000000001", doc.SelectSingleNode("taxML/SBSBbcTjqtxxVO/djxh").InnerText);
            // The first field of the first shareholder row is the name typed into [34,1] of sheet
            // 8002; the next assertion reads the party name typed into [4,1] of sheet 8004.
            Assert.Equal("示例控股有限公司", doc.SelectSingleNode("taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G000000/qygdxxGrid/*[1]/*[1]").InnerText);
            Assert.Equal("示例关联人", doc.SelectSingleNode("taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G101000/glgxbGrid/*[1]/*[1]").InnerText);
            // the sheets not chosen leave no section
            Assert.Null(doc.SelectSingleNode("taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G102000"));
        }

        [Fact]
        public void TheLocalRelatedPartyReportSavesItsSummaryAndAPartyWithItsCountry()
        {
            Company(0);
            UiRun ui = new UiRun();
            // frmTS_GL is driven with the same report number and cells as frmOD_GL: 8003, [22,0]
            // and [26,2].
            string[] shown = SaveAndReload(() => new Pelbevio.eTax.TaxService.Forms.frmTS_GL(), 8003, new[] { new[] { 22, 0 } }, "80", ui, s => s.Cells[26, 2].Value = 1);
            Assert.True(ui.Messages.Contains("frmOkMsg: 保存成功！"), string.Join(" | ", ui.Messages));
            Assert.Equal(new[] { "80.00" }, shown);
            // a related party: its country cell starts as 中华人民共和国, which the local country list holds
            UiRun party = new UiRun();
            string[] named = SaveAndReload(() => new Pelbevio.eTax.TaxService.Forms.frmTS_GL(), 8004, new[] { new[] { 4, 1 } }, "示例关联企业", party,
                s => { s.Cells[4, 2].Text = "1 法人"; s.Cells[4, 4].Text = "税务登记证"; s.Cells[4, 5].Text = "912301000000000002"; s.Cells[4, 6].Text = "A"; s.Cells[4, 7].Text = "2026-01-01"; s.Cells[4, 8].Text = "2026-12-31"; });
            Assert.True(party.Messages.Contains("frmOkMsg: 保存成功！"), string.Join(" | ", party.Messages));
            // The name is text, so it reads back exactly as typed, without the .00 a figure gets.
            Assert.Equal(new[] { "示例关联企业" }, named);
        }

        [Fact]
        public void TheLocalEnterpriseSheetShowsItsManagerAndShareholderBelowAnAddedDepartment()
        {
            Company(0);
            // The local form's currency table is TS_BB_DM_HBDM, whose name column is MC rather
            // than the HBMC of the national list.
            if (Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query("select count(*) from TS_BB_DM_HBDM where MC='人民币'").Tables[0].Rows[0][0].ToString() == "0")
                Pelbevio.eTax.Common.DBUtility.DbHelperSQL.ExecuteSql("insert into TS_BB_DM_HBDM(HBSZ_DM,MC) values('156','人民币')");
            UiRun ui = new UiRun();
            string[] shown = null;
            ui.Run(() =>
            {
                // Written out instead of using SaveAndReload because rows must be added before the
                // cells are filled.
                for (int pass = 0; pass < 2; pass++)
                {
                    Form form = new Pelbevio.eTax.TaxService.Forms.frmTS_GL();
                    form.Show();
                    Application.DoEvents();
                    SheetView s = Show(form, 8002);
                    if (pass == 0)
                    {
                        // 增加行 in the 200 block (a fourth department) moves the 300 block a row down; one in the 300 block adds an empty manager row
                        s.SetActiveCell(25, 1);
                        Call(form, "tsbAddLine_Click");
                        s.SetActiveCell(30, 1);
                        Call(form, "tsbAddLine_Click");
                        s.Cells[2, 0].Value = 0;
                        s.Cells[4, 1].Text = "示例纳税人有限公司"; s.Cells[5, 1].Text = "912301000000000001";
                        foreach (int r in new[] { 4, 5 }) { s.Cells[r, 6].Text = "230000 黑龙江省"; s.Cells[r, 8].Text = "230100 哈尔滨市"; }
                        s.Cells[6, 1].Text = "软件开发"; s.Cells[7, 1].Text = "中华人民共和国"; s.Cells[8, 1].Text = "示例控股有限公司";
                        s.Cells[7, 6].Text = "1000000"; s.Cells[8, 6].Text = "1000000"; s.Cells[7, 8].Text = "110 国有企业"; s.Cells[8, 8].Text = "支撑软件开发 6512";
                        s.Cells[9, 3].Text = "张三";
                        foreach (int[] c in new[] { new[] { 9, 1 }, new[] { 9, 8 }, new[] { 10, 2 }, new[] { 11, 1 }, new[] { 12, 1 }, new[] { 13, 2 }, new[] { 14, 1 }, new[] { 15, 1 }, new[] { 16, 1 }, new[] { 17, 1 }, new[] { 18, 1 }, new[] { 19, 2 }, new[] { 20, 7 }, new[] { 21, 5 }, new[] { 21, 7 } })
                            s.Cells[c[0], c[1]].Value = 1;
                        s.Cells[21, 1].Value = 0;
                        // Rows 24 to 27 hold the four departments, each named after its row, e.g.
                        // row 27 gets 部门27, the value the reload checks.
                        foreach (int r in new[] { 24, 25, 26, 27 }) { s.Cells[r, 1].Text = "部门" + r; s.Cells[r, 2].Text = "哈尔滨市"; s.Cells[r, 6].Text = "5"; s.Cells[r, 7].Text = "全资"; }
                        // The manager at row 30 and the shareholder at row 36 sit one and two rows
                        // below rows 29 and 34 of the packed test, shifted by the two added rows.
                        s.Cells[30, 1].Text = "总经理"; s.Cells[30, 2].Text = "张三"; s.Cells[30, 4].Text = "居民身份证"; s.Cells[30, 5].Text = "230102198001010011";
                        s.Cells[30, 6].Text = "2020-01-01"; s.Cells[30, 7].Text = "2030-12-31"; s.Cells[30, 8].Text = "董事会";
                        s.Cells[36, 1].Text = "示例控股有限公司"; s.Cells[36, 2].Text = "1 法人"; s.Cells[36, 4].Text = "110 国有企业"; s.Cells[36, 5].Text = "营业执照";
                        s.Cells[36, 6].Text = "912301000000000009"; s.Cells[36, 7].Text = "2020-01-01"; s.Cells[36, 8].Text = "1";
                        Call(form, "tsbSave_Click");
                    }
                    else
                    {
                        // Read back: the fourth department, row 29 as the form lays it out, the
                        // manager's name and the shareholder's name.
                        shown = new[] { s.Cells[27, 1].Text, s.Cells[29, 1].Text, s.Cells[30, 2].Text, s.Cells[36, 1].Text };
                    }
                    form.Close();
                    form.Dispose();
                }
            });
            Assert.True(ui.Messages.Contains("frmOkMsg: 保存成功！"), string.Join(" | ", ui.Messages));
            // Row 29 reads 301职务名称, which the test never typed; the typed manager is at row 30.
            Assert.Equal(new[] { "部门27", "301职务名称", "张三", "示例控股有限公司" }, shown);
        }

        [Fact]
        public void TheSmallEnterpriseBalanceSheetIsRefusedWithoutItsTotal()
        {
            Company(1);
            UiRun ui = new UiRun();
            // Only [6,2] gets 10; the total cell [36,2], which the first test fills, stays empty.
            SaveAndReload(() => new frmOD_CW_XQY(), 913, new[] { new[] { 6, 2 } }, "10", ui);
            // Only the sheet name at the start and the row 30 check at the end of the warning are
            // compared.
            Assert.Contains(ui.Messages, m => m.StartsWith("frmWarnMsg: 资产负债表：") && m.EndsWith("30行“资产总计期末余额必须大于0.00”，保存失败"));
        }
    }
}
