/*
 * Every test gets a fresh database copy and a replaced global company. Dispose restores the
 * company, empties FxObjTemp.pubFxSbqcxx and drops the copy. The form tests go through helpers
 * that reach private fields and handlers by reflection. SaveAndReload types a figure, saves, and
 * reads it back in a second form. ShowSurchargeSheet reveals the optional surcharge sheet 224 of
 * the car return. PastOilSurchargeCells opens the past-data query on the oil surcharge sheet 236.
 * Results are checked against UiRun's gathered messages, cell texts read back, rows stored through
 * BLLInstance, and the request XML that SB_PackData_FQ builds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Forms.SB;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Tests.CommonCore;
using Xunit;

namespace Pelbevio.eTax.Tests.ODExcise
{
    /// <summary>
    /// The consumption-tax, culture-fee and WEEE-fund returns of 国税申报 (part B of the return data): each form opens its
    /// sheets from the report rows and layouts, a figure typed into its main sheet is saved and shows again in a new
    /// form; and the filing list the tree builds holds the excise return the setup found.
    /// </summary>
    [Collection("TaxBureau")]
    public class ExciseReturnTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test has its own database copy.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public ExciseReturnTests()
        {
            // The packed WEEE head later asserts this same taxpayer number.
            PublicInfo.Sys_Comp = new Sys_Comp { NSRSBH = "912301000000000001", NSRMC = "示例纳税人有限公司", NSRLB = 1, G3_djxh = "10112301000000000001", FxDjxh = "10112301000000000001", CIsDefault = 1,
                HYDM = "1512", HYDMMX = "1512", FxZcdzxzqhszDm = "230102", FxJdxzDm = "230102001", FxZgswskfjDm = "12301020000" };
        }

        public void Dispose()
        {
            PublicInfo.Sys_Comp = savedComp;
            // Emptied because forms may fill this shared static list during a test.
            FxObjTemp.pubFxSbqcxx = new List<FxSbqcxx>();
            db.Dispose();
        }

        /// <summary>
        /// Reads a non-public instance field by name. A wrong name fails on the null GetField
        /// result, and a wrong T throws InvalidCastException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Opens the form, types text into the cell of sheet bdh (and name into column 0 of the row named) and saves that
        /// sheet; then reads the cell in a new form.</summary>
        private static string SaveAndReload(Func<Form> make, int bdh, int row, int col, string text, UiRun ui, int nameRow = -1)
        {
            string shown = null;
            ui.Run(() =>
            {
                // Pass 0 types and saves; pass 1 opens a new form and only reads, so the figure
                // must come from storage.
                for (int pass = 0; pass < 2; pass++)
                {
                    Form form = make();
                    form.Show();
                    Application.DoEvents();
                    FpSpread spread = Field<FpSpread>(form, "fpSpread1");
                    // Sheets are found by the report number held in their Tag.
                    SheetView sheet = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == bdh);
                    spread.ActiveSheet = sheet;
                    if (pass == 0)
                    {
                        // A locked cell cannot take typing, so the form name is reported and the
                        // helper stops there.
                        Assert.False(sheet.Cells[row, col].Locked, form.Name + ": the cell is not an input cell");
                        sheet.Cells[row, col].Text = text;
                        // The default nameRow of -1 skips naming a row.
                        if (nameRow >= 0) sheet.Cells[nameRow, 0].Text = "游艇";
                        form.GetType().GetMethod("tsbSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                    }
                    else
                    {
                        shown = sheet.Cells[row, col].Text;
                    }
                    // Each pass closes and disposes its own form before the next opens.
                    form.Close();
                    form.Dispose();
                }
            });
            return shown;
        }

        [Fact]
        public void EachExciseFormSavesItsMainSheetAndShowsTheFigureAgain()
        {
            // Each tuple holds the form's factory, the main sheet's report number, and the row and
            // column of an input cell.
            var forms = new List<Tuple<Func<Form>, int, int, int>>
            {
                Tuple.Create<Func<Form>, int, int, int>(() => new frmOD_Xfs_Cpy(), 210, 7, 3),
                Tuple.Create<Func<Form>, int, int, int>(() => new frmOD_Xfs_Xqc(), 220, 6, 5),
                Tuple.Create<Func<Form>, int, int, int>(() => new frmOD_Xfs_Yl(), 230, 6, 5),
                Tuple.Create<Func<Form>, int, int, int>(() => new frmOD_Xfs_Jy(), 240, 5, 4),
                Tuple.Create<Func<Form>, int, int, int>(() => new frmOD_Xfs_Jjjj(), 250, 13, 3),
                Tuple.Create<Func<Form>, int, int, int>(() => new frmOD_Xfs_DC(), 260, 6, 4),
                Tuple.Create<Func<Form>, int, int, int>(() => new frmOD_Xfs_TL(), 270, 6, 4),
            };
            foreach (var f in forms)
            {
                UiRun ui = new UiRun();
                // "1234.5" typed is expected back as "1234.50", formatted to two decimals.
                string shown = SaveAndReload(f.Item1, f.Item2, f.Item3, f.Item4, "1234.5", ui);
                // The message list is joined into the failure text to show what the form said
                // instead.
                Assert.True(ui.Messages.Contains("frmOkMsg: 保存成功！"), f.Item2 + ": " + string.Join(" | ", ui.Messages));
                Assert.Equal("1234.50", shown);
            }

            // 申报 of the alcohol return: the declare dialog lists the category's reports, packs the saved return into
            // the consumption-tax template and the bureau lists the declaration.
            UiRun declare = new UiRun();
            List<string> listed = null;
            declare.Run(() =>
            {
                using (frmOD_SB_Declare form = new frmOD_SB_Declare { xfslb = "BDA0610744", EnumOD_SB_SZ = EnumOD_SB_SZLB.消费税酒及酒精 })
                {
                    form.Show();
                    // Only saved reports are listed, by their BSM names.
                    listed = form.LstReport.Where(r => r.IsSaved).Select(r => r.OD_BB_BXX.BSM).ToList();
                    form.tsbDeclare_Click(null, EventArgs.Empty);
                }
            });
            // In the fresh database, only the alcohol sheet (250) saved in the loop above should
            // count as saved.
            Assert.Equal(new[] { "酒类应税消费品消费税纳税申报表" }, listed);
            Assert.Contains("frmOkMsg: 申报成功！(请进入申报管理--税费缴纳模块进行扣款)", declare.Messages);
            // The bureau's raw answer for the month must contain the alcohol return's form code
            // element.
            Assert.Contains("<yzpzzlDm>BDA0610744</yzpzzlDm>", new FxSoap().GetSbjgNew(OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString).Value);

            // 其他应税消费品: the check wants the product of the first line named before the sheet is saved.
            UiRun refused = new UiRun();
            // The first try leaves the product unnamed, so the save is refused and only the
            // warning is checked.
            SaveAndReload(() => new frmOD_Xfs_Qt(), 280, 7, 1, "1234.5", refused);
            Assert.Contains("frmWarnMsg: 纳税申报表： 有必填项没有填写数据，不能保存！", refused.Messages);
            UiRun named = new UiRun();
            // nameRow 5 makes the helper write "游艇" into row 5, column 0 before saving, which lets
            // the save pass.
            Assert.Equal("1234.50", SaveAndReload(() => new frmOD_Xfs_Qt(), 280, 7, 1, "1234.5", named, 5));
            Assert.Contains("frmOkMsg: 保存成功！", named.Messages);
        }

        [Fact]
        public void CultureFeeAndWeeeFundReturnsSaveAndShowTheFigureAgain()
        {
            var forms = new List<Tuple<Func<Form>, int, int, int>>
            {
                Tuple.Create<Func<Form>, int, int, int>(() => new frmOD_WHSY(), 310, 5, 4),
                Tuple.Create<Func<Form>, int, int, int>(() => new frmOD_WHSYKJ(), 320, 5, 4),
                Tuple.Create<Func<Form>, int, int, int>(() => new frmOD_FQDZ(), 410, 6, 2),
            };
            foreach (var f in forms)
            {
                UiRun ui = new UiRun();
                // "88" is expected back as "88.00".
                string shown = SaveAndReload(f.Item1, f.Item2, f.Item3, f.Item4, "88", ui);
                Assert.True(ui.Messages.Contains("frmOkMsg: 保存成功！"), f.Item2 + ": " + string.Join(" | ", ui.Messages));
                Assert.Equal("88.00", shown);
            }

            // 纳税申报 packs the saved WEEE return into its request template, a product column's lines one child each.
            System.Xml.XmlDocument packed = new System.Xml.XmlDocument();
            // The quarterly packing reads the saved WEEE return and returns its request XML as a
            // string.
            packed.LoadXml(new SB_PackData_FQ().GetBwData(EnumMonthSeasonYear.季度));
            // The first child of sbbhead carries the taxpayer number set in the constructor.
            Assert.Equal("912301000000000001", packed.SelectSingleNode("/taxML/sbbhead/*[1]").InnerText);
            // The second child of the grid's first entry carries the 88.00 saved in the loop.
            Assert.Equal("88.00", packed.SelectSingleNode("/taxML/sbsjxxGrid/*[1]/*[2]").InnerText);
        }

        /// <summary>Opens the 小汽车 return, shows its optional 附加税（费）申报表 (224) as 选择报表 shows it, activates that sheet as
        /// a tab click does; 增加行 shows there.</summary>
        private static SheetView ShowSurchargeSheet(frmOD_Xfs_Xqc form)
        {
            // Show and DoEvents let the form load its sheets before the private fields are read.
            form.Show();
            Application.DoEvents();
            FpSpread spread = Field<FpSpread>(form, "fpSpread1");
            IList<OD_XMLFileInfoEx> files = Field<IList<OD_XMLFileInfoEx>>(form, "pubXMLFileLst");
            // Single fails unless exactly one layout is report 224; making it visible is what 选择报表
            // does.
            files.Single(f => f.OD_BB_BXX.BDH == 224).IsVisible = true;
            // Rebuilds the spread's sheets from the layout list, now including the sheet made
            // visible.
            FpSOperater.LoadSpreadSheetEx(form, spread, files, false);
            // The tab-click handler runs with null sender and args.
            typeof(frmOD_Xfs_Xqc).GetMethod("fpSpread1_SheetTabClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
            spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 224);
            // Fails unless the add-line button is visible after the tab click.
            Assert.True(Field<ToolStripButton>(form, "tsbAddLine").Visible, "增加行 is not shown on the surcharge sheet");
            return spread.ActiveSheet;
        }

        [Fact]
        public void AddingASurchargeLineKeepsTheTotalRowBelowIt()
        {
            // 增加行 on the 小汽车 return's 附加税（费）申报表: the new line is blank and sits above the 合计 row, which keeps its
            // name and the sums.
            UiRun ui = new UiRun();
            string newName = null, totalName = null, totalTax = null;
            ui.Run(() =>
            {
                using (frmOD_Xfs_Xqc form = new frmOD_Xfs_Xqc())
                {
                    SheetView sheet = ShowSurchargeSheet(form);
                    sheet.Cells[10, 14].Text = "100";
                    form.GetType().GetMethod("tsbAddLine_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                    // Rows are counted from the bottom: after the add, if the sheet has N rows,
                    // the new line is N-8 and the 合计 row N-7.
                    newName = sheet.Cells[sheet.RowCount - 8, 0].Text;
                    totalName = sheet.Cells[sheet.RowCount - 7, 0].Text;
                    totalTax = sheet.Cells[sheet.RowCount - 7, 14].Text;
                    form.Close();
                }
            });
            Assert.Equal("", newName);
            Assert.Equal("合计", totalName);
            Assert.Equal(100m, decimal.Parse(totalTax));
        }

        [Fact]
        public void ASurchargeSheetWithAnAddedLineSavesItsReliefChoice()
        {
            // 增加行 on the 小汽车 return's 附加税（费）申报表, then 保存: the 减征 choice row moved down a row and is what the check and
            // the saved lines read, not the 合计 row that now sits at row 14.
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                using (frmOD_Xfs_Xqc form = new frmOD_Xfs_Xqc())
                {
                    SheetView sheet = ShowSurchargeSheet(form);
                    form.GetType().GetMethod("tsbAddLine_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                    // Six fields the save check requires are filled with "1".
                    foreach (var cell in new[] { new[] { 3, 6 }, new[] { 4, 18 }, new[] { 4, 6 }, new[] { 4, 14 }, new[] { 5, 6 }, new[] { 5, 15 } })
                        sheet.Cells[cell[0], cell[1]].Text = "1";
                    sheet.Cells[3, 17].Value = 1;
                    // Counted from the bottom, so this hits the relief choice row where it sits
                    // after the add. The next test types that choice at row 14, below the 合计 at
                    // row 13; after one added line they sit at 15 and 14.
                    sheet.Cells[sheet.RowCount - 6, 9].Value = 1;
                    form.GetType().GetMethod("tsbSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                    form.Close();
                }
            });
            Assert.True(ui.Messages.Contains("frmOkMsg: 保存成功！"), string.Join(" | ", ui.Messages));
            // The "1 = 1" filter returns every stored line.
            IList<OD_XF_Com_Fjsfb_2> lines = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_XF_Com_Fjsfb_2().GetModelList("1 = 1");
            // The saved lines carry the relief choice in BY1; five lines are expected, each with
            // "1".
            Assert.Equal(new[] { "1", "1", "1", "1", "1" }, lines.Select(l => l.BY1));
        }

        [Fact]
        public void ASavedSurchargeSheetReopensWithItsRegistrationKindAndTotalRow()
        {
            // 附加税（费）申报表 saved with 单位 chosen and line 1 typed: 单位 is stored as the int the declaration reads (0, sent
            // as 2) and shows again; the 合计 row keeps its name, its empty bases and its sum.
            UiRun ui = new UiRun();
            string kind = null, totalName = null, totalBase = null, totalTax = null;
            Sys_Comp c = PublicInfo.Sys_Comp;
            // The chained assignment sets all six company fields to empty strings before either
            // form opens.
            c.G3_djzclxDm = c.G3_fddbrsfzjlxDm = c.G3_fddbrsfzjhm = c.G3_scjydlxdh = c.OD_SB_DLRMC = c.OD_SB_DLRDZ = "";
            ui.Run(() =>
            {
                // Pass 0 fills and saves; pass 1 only reads, and its reads overwrite the
                // variables, so the asserts see the reopened form.
                for (int pass = 0; pass < 2; pass++)
                    using (frmOD_Xfs_Xqc form = new frmOD_Xfs_Xqc())
                    {
                        SheetView sheet = ShowSurchargeSheet(form);
                        if (pass == 0)
                        {
                            foreach (var cell in new[] { new[] { 3, 6 }, new[] { 4, 18 }, new[] { 4, 6 }, new[] { 4, 14 }, new[] { 5, 6 }, new[] { 5, 15 } })
                                sheet.Cells[cell[0], cell[1]].Text = "1";
                            sheet.Cells[3, 17].Text = "单位";
                            // Row 14 holds the relief choice; no line has been added here.
                            sheet.Cells[14, 9].Text = "否";
                            sheet.Cells[10, 4].Text = sheet.Cells[10, 8].Text = "100";
                            sheet.Cells[10, 11].Text = sheet.Cells[10, 14].Text = "7";
                            form.GetType().GetMethod("tsbSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                        }
                        kind = sheet.Cells[3, 17].Text;
                        totalName = sheet.Cells[13, 0].Text;
                        totalBase = sheet.Cells[13, 8].Text;
                        totalTax = sheet.Cells[13, 14].Text;
                        form.Close();
                    }
            });
            Assert.True(ui.Messages.Contains("frmOkMsg: 保存成功！"), string.Join(" | ", ui.Messages));
            // Single fails unless exactly one registration row was stored.
            Assert.Equal(0, Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_XF_Com_Fjsfb_1().GetModelList("1 = 1").Single().DJLB);
            Assert.Equal(new[] { "单位", "合计", "" }, new[] { kind, totalName, totalBase });
            Assert.Equal(7m, decimal.Parse(totalTax));
        }

        /// <summary>往期数据查询 (本地查询) of 消费税 成品油 for this month, its 附加税（费）申报表 (236) chosen as 选择报表 adds it and
        /// shown with what the month saved.</summary>
        private static string[] PastOilSurchargeCells(params int[][] cells)
        {
            string[] shown = null;
            Sys_Comp c = PublicInfo.Sys_Comp;
            // The same six company fields are emptied as in the previous test.
            c.G3_djzclxDm = c.G3_fddbrsfzjlxDm = c.G3_fddbrsfzjhm = c.G3_scjydlxdh = c.OD_SB_DLRMC = c.OD_SB_DLRDZ = "";
            new UiRun().Run(() =>
            {
                using (frmOD_WQ_WQSJCXNew form = new frmOD_WQ_WQSJCXNew())
                {
                    form.Show();
                    Application.DoEvents();
                    Field<ComboBox>(form, "cmbShuizhong").Text = "消费税";
                    // The text is set directly and the TextChanged handler is then called by hand,
                    // so the form reloads for 消费税.
                    form.GetType().GetMethod("cmbShuizhong_TextChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                    Field<RadioButton>(form, "rbLB2").Checked = true;
                    FpSpread spread = Field<FpSpread>(form, "fpSpread1");
                    IList<OD_XMLFileInfoEx> files = Field<IList<OD_XMLFileInfoEx>>(form, "pubXMLFileLst");
                    // Single fails unless exactly one layout is report 236.
                    files.Single(f => f.OD_BB_BXX.BDH == 236).IsVisible = true;
                    FpSOperater.LoadSpreadSheetEx(form, spread, files, false);
                    spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 236);
                    // After sheet 236 is made active, the active-sheet load and
                    // LoadOD_XF_Com_Fjsfb_YL fill it with what the month saved.
                    FpSOperater.LoadSpreadSheetActiveEx(form, spread, files);
                    form.GetType().GetMethod("LoadOD_XF_Com_Fjsfb_YL", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { spread.ActiveSheet });
                    // Each pair is a row and column, read in the order given.
                    shown = cells.Select(c => spread.ActiveSheet.Cells[c[0], c[1]].Text).ToArray();
                    form.Close();
                }
            });
            return shown;
        }

        [Fact]
        public void PastDataQueryOfAnUnsavedOilSurchargeSheetShowsTheSurchargeRates()
        {
            // nothing saved for the month: 税率 (column 11) of 城维税 shows the rate set, not the representative's name
            new OD_SB_Config().SetValue(EnumOD_SB_Config.城市维护建设税税率, "7");
            new OD_SB_Config().SetValue(EnumOD_SB_Config.ODSBFDDBRXM, "张三");
            // "7" set in the config shows as "7.00" at row 10, column 11.
            Assert.Equal(new[] { "7.00" }, PastOilSurchargeCells(new[] { 10, 11 }));
        }

        [Fact]
        public void PastDataQueryOfASavedOilSurchargeSheetShowsThePaidTaxUnderItsHeading()
        {
            // the month's sheet saved with 城维税 本期已缴税（费）额 (column 21) 50
            string month = DateTime.Now.Year + "-" + DateTime.Now.Month;
            Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(new OD_BB_BSY { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 236, SSSQ = month, LRSJ = DateTime.Now, QSSJ = "", JZSJ = "" });
            int bxh = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 236, month).BXH;
            // One stored line, LC 1, with BQYJSE 50.
            Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_XF_Com_Fjsfb_2().DeleteAddTran(bxh, new List<OD_XF_Com_Fjsfb_2> { new OD_XF_Com_Fjsfb_2 { BXH = bxh, LC = 1, SFZLX = "101090101", JMXZDM = "", BQYJSE = 50m } });
            // Column 20 is expected empty and column 21 to show the 50 as "50.00".
            Assert.Equal(new[] { "", "50.00" }, PastOilSurchargeCells(new[] { 10, 20 }, new[] { 10, 21 }));
        }

        [Fact]
        public void AQuarterlyFirstTobaccoReturnTakesTheQuartersCarriedForwardFigures()
        {
            // 申报周期 30 (quarterly): a first 烟类 return looked for the carried-forward lines 8-10 under the month's record.
            new OD_SB_Config().SetValue(EnumOD_SB_Config.申报周期, "30");
            // The header is keyed by OD_SB_Date.SeasonStringL for the tobacco report 230.
            Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(new OD_BB_BSY { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 230, SSSQ = OD_SB_Date.SeasonStringL, LRSJ = DateTime.Now, QSSJ = "", JZSJ = "" });
            int bxh = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 230, OD_SB_Date.SeasonStringL).BXH;
            // One line, LC 8, with YNSE 55.
            Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_XF_YL_NSSB().DeleteAddTran(bxh, new List<OD_XF_YL_NSSB> { new OD_XF_YL_NSSB { BXH = bxh, LC = 8, YNSE = 55m } });
            string shown = null;
            new UiRun().Run(() =>
            {
                using (frmOD_Xfs_Yl form = new frmOD_Xfs_Yl())
                {
                    form.Show();
                    Application.DoEvents();
                    FpSpread spread = Field<FpSpread>(form, "fpSpread1");
                    spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 230);
                    // Row 13, column 2 is where the form shows the carried-forward figure.
                    shown = spread.ActiveSheet.Cells[13, 2].Text;
                    form.Close();
                }
            });
            // Compared as a decimal, so the cell's formatting does not matter.
            Assert.Equal(55m, OD_DataConvert.GetDecimalFromCellText(shown));
        }
    }
}
