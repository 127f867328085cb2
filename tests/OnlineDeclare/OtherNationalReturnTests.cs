/*
 * Drives the national return forms end to end through reflection on their private members. Each
 * test builds a form and finds sheets by the report number in their Tag. It types cell texts, runs
 * the save or save-all handler, then opens a new form instance and reads every cell back. Packers
 * then build the declaration XML from the stored figures, and XPath lookups check the result.
 * UiRun runs the UI work and collects the shown messages as "kind: text". The constructor installs
 * a non-resident company on PublicInfo for each test, and Dispose restores the previous company
 * and drops the database copy. The TaxBureau collection keeps these tests from running in parallel
 * with others in that collection.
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
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.Remote;
using Xunit;

namespace Pelbevio.eTax.Tests.ODOther
{
    /// <summary>
    /// The non-resident, withholding, liquidation and other national returns (国税申报, report categories 160, 200, 400,
    /// 500, 600, 18, 19, 16, 7000, 150, 8001): each form opens its sheets from the report rows and layouts, saves what is
    /// typed, shows it again when opened anew, and its packer builds the declaration from the saved figures.
    /// </summary>
    [Collection("TaxBureau")]
    public class OtherNationalReturnTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test gets its own database copy.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// Read before the constructor body replaces the company, so Dispose can restore it.
        /// </summary>
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public OtherNationalReturnTests()
        {
            // 登记注册类型 351 with status 03: a non-resident enterprise, the one the non-resident forms are for.
            PublicInfo.Sys_Comp = new Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", NSRLB = 1, HYDM = "6510", HYDMMX = "6510", FxDjxh = "10112301000000000001",
                FxZgswjDm = "12301020000", FxZcdzxzqhszDm = "230102", FxJdxzDm = "230102001", FxZgswskfjDm = "12301020100", G3_djxh = "10112301000000000001", G3_zgswjDm = "12301020000", G3_ssglyDm = "12301020101", ZGSWJG = "12301000000", G3_djzclxDm = "351",
                G3_nsrztDm = "03", OD_SB_SBFS = 1, CIsDefault = 1
            };
        }

        public void Dispose()
        {
            // The company is restored before the database copy is dropped.
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        private static void Invoke(Form form, string method)
        {
            // Every handler is called as an event with a null sender and EventArgs.Empty. Public
            // and non-public methods are both searched.
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>the sheet of report bdh, made active as a click on its tab makes it (its layout and saved data load)</summary>
        private static SheetView Sheet(Form form, int bdh)
        {
            FpSpread fp = (FpSpread)form.GetType().GetField("fpSpread1", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
            // Convert.ToInt32 accepts a Tag stored as a number or as text. First throws when no
            // sheet carries bdh.
            SheetView sv = fp.Sheets.Cast<SheetView>().First(s => Convert.ToInt32(s.Tag) == bdh);
            if (fp.ActiveSheet != sv)
            {
                // Setting bIsClickSheet before the switch makes the form load the sheet as it does
                // after a tab click.
                form.GetType().GetField("bIsClickSheet", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(form, true);
                // Skipped when the sheet is already active, so a loaded sheet is not switched
                // again.
                fp.ActiveSheet = sv;
            }
            // Loading a sheet's layout puts a new sheet in its place.
            return fp.Sheets.Cast<SheetView>().First(s => Convert.ToInt32(s.Tag) == bdh);
        }

        /// <summary>
        /// opens the form, types the given cells of each report (bdh, then row, column, text triples) and saves each sheet;
        /// then opens the form anew and returns the texts of those sheets (bdh, row, column)
        /// </summary>
        private static Func<int, int, int, string> SaveAndReopen(UiRun ui, Func<Form> make, params object[] reports)
        {
            return Reopened(ui, make, false, reports);
        }

        /// <summary>as SaveAndReopen, but the typed reports are saved together by 全部保存</summary>
        private static Func<int, int, int, string> SaveAllAndReopen(UiRun ui, Func<Form> make, params object[] reports)
        {
            return Reopened(ui, make, true, reports);
        }

        /// <summary>
        /// The reports argument is flat pairs: a report number, then an object[] of row, column and
        /// text triples. For example, 160 with { 4, 1, "x" } types "x" into row 4, column 1 of
        /// sheet 160. A wrong shape throws InvalidCastException.
        /// </summary>
        private static Func<int, int, int, string> Reopened(UiRun ui, Func<Form> make, bool saveAll, params object[] reports)
        {
            Dictionary<string, string> read = new Dictionary<string, string>();
            ui.Run(() =>
            {
                Form form = make();
                form.Show();
                Application.DoEvents();
                for (int k = 0; k < reports.Length; k += 2)
                {
                    // The sheet is looked up again for each report, because switching can put a
                    // new sheet object in place.
                    SheetView sv = Sheet(form, (int)reports[k]);
                    object[] cells = (object[])reports[k + 1];
                    for (int i = 0; i < cells.Length; i += 3)
                    {
                        sv.Cells[(int)cells[i], (int)cells[i + 1]].Text = (string)cells[i + 2];
                    }
                    // With per-sheet saving, each report is saved while it is still the active
                    // sheet, right after its cells are typed.
                    if (!saveAll)
                        Invoke(form, "tsbSave_Click");
                }
                // With save-all, one save runs after every report has been typed.
                if (saveAll)
                    Invoke(form, "tsbSaveAll_Click");
                form.Close();
                // A new instance is used so the texts read back come from what was stored, not
                // from the first form's memory.
                form = make();
                form.Show();
                Application.DoEvents();
                for (int k = 0; k < reports.Length; k += 2)
                {
                    SheetView sv = Sheet(form, (int)reports[k]);
                    // Every cell of the sheet is read, keyed "bdh/row/column", so tests can check
                    // cells they never typed, such as computed lines.
                    for (int r = 0; r < sv.RowCount; r++)
                        for (int c = 0; c < sv.ColumnCount; c++)
                            read[reports[k] + "/" + r + "/" + c] = sv.Cells[r, c].Text;
                }
                form.Close();
            }, 120000);
            // A cell outside the sheets read throws KeyNotFoundException.
            return (bdh, r, c) => read[bdh + "/" + r + "/" + c];
        }

        /// <summary>the declaration a packer builds from what is saved</summary>
        private static XmlDocument Packed(Func<string> pack)
        {
            XmlDocument doc = new XmlDocument();
            // LoadXml throws if the packer returns text that is not well-formed XML.
            doc.LoadXml(pack());
            return doc;
        }

        private static string Node(XmlDocument doc, string xpath)
        {
            // A path that matches no node gives null and fails with NullReferenceException.
            return doc.SelectSingleNode(xpath).InnerText;
        }

        [Fact]
        public void WithholdingReturnSavesShowsAgainAndPacks()
        {
            UiRun ui = new UiRun();
            // Every date field in the return is given today's date in yyyy-MM-dd form.
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            Func<int, int, int, string> cell = SaveAndReopen(ui, () => new frmOD_SDS_KJQYSDS(), 160, new object[] {
                4, 1, "912301000000000001", 4, 4, "示例纳税人有限公司", 5, 1, today, 6, 1, today, 7, 1, "指定扣缴", 8, 1, "353 缴纳预提所得税的企业",
                8, 4, "信息技术咨询服务 6560", 10, 1, "912301000000000001", 11, 2, "示例纳税人有限公司", 13, 2, "示例市示例路1号", 14, 4, "150000",
                16, 1, "HK0001", 16, 4, "示例香港有限公司", 18, 1, "中华人民共和国香港特别行政区", 17, 5, "示例香港有限公司", 19, 2, "示例香港有限公司",
                19, 5, "香港示例道1号", 21, 2, "10 营业利润", 21, 4, today, 22, 1, "技术服务合同", 22, 3, "HT-001", 22, 5, "BA-001", 23, 1, today, 23, 4, today,
                24, 1, "港元", 24, 3, "否", 24, 5, "120000", 25, 1, "否", 26, 1, "否", 27, 1, "否", 46, 4, "信息技术咨询服务 6560", 47, 4, "120000", 50, 4, "0.25" });
            // A single save shows exactly one message, its success message.
            Assert.Equal(new[] { "frmOkMsg: 保存成功！" }, ui.Messages);
            Assert.Equal("示例香港有限公司", cell(160, 16, 4));
            Assert.Equal("否", cell(160, 24, 3));
            // Typed as "120000", the figure shows again as "120000.00" with two decimals.
            Assert.Equal("120000.00", cell(160, 47, 4));
            XmlDocument doc = Packed(() => new SB_PackData_KJ().GetBwData(EnumMonthSeasonYear.其他));
            // The packed figure carries no decimals, unlike the sheet text.
            Assert.Equal("120000", Node(doc, "//zgswjgzdkjqkForm/ynssde"));
            Assert.Equal("HK0001", Node(doc, "//nsrjbxxForm/xm17"));

            // The contract list the bureau holds for the taxpayer (快速填写's source).
            List<string> contract = new List<string>();
            ui.Run(() =>
            {
                Form form = new frmOD_SDS_KJQYSDSHTBAXX();
                form.Show();
                Application.DoEvents();
                // Row 4, columns 1 to 16 of report 161, so contract[0] is column 1 and contract[9]
                // is column 10.
                SheetView sv = Sheet(form, 161);
                contract.AddRange(Enumerable.Range(1, 16).Select(c => sv.Cells[4, c].Text));
                form.Close();
            });
            Assert.Equal("指定扣缴", contract[0]);
            Assert.Equal("HK0001", contract[1]);
            Assert.Equal("技术服务合同", contract[9]);
        }

        [Fact]
        public void WithholdingReportIsSavedBySaveAll()
        {
            UiRun ui = new UiRun();
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            object[] cells = {
                4, 1, "912301000000000001", 4, 4, "示例纳税人有限公司", 5, 1, today, 6, 1, today, 7, 1, "指定扣缴", 8, 1, "353 缴纳预提所得税的企业",
                8, 4, "信息技术咨询服务 6560", 10, 1, "912301000000000001", 11, 2, "示例纳税人有限公司", 13, 2, "示例市示例路1号", 14, 4, "150000",
                16, 1, "HK0001", 16, 4, "示例香港有限公司", 18, 1, "中华人民共和国香港特别行政区", 17, 5, "示例香港有限公司", 19, 2, "示例香港有限公司",
                19, 5, "香港示例道1号", 21, 2, "10 营业利润", 21, 4, today, 22, 1, "技术服务合同", 22, 3, "HT-001", 22, 5, "BA-001", 23, 1, today, 23, 4, today,
                24, 1, "港元", 24, 3, "否", 24, 5, "120000", 25, 1, "否", 26, 1, "否", 27, 1, "否", 46, 4, "信息技术咨询服务 6560", 47, 4, "120000", 50, 4, "0.25" };
            Func<int, int, int, string> cell = SaveAllAndReopen(ui, () => new frmOD_SDS_KJQYSDS(), 160, cells);
            // Save-all shows its own success text, not the per-sheet one.
            Assert.Equal(new[] { "frmOkMsg: 全部保存成功！" }, ui.Messages);
            Assert.Equal("120000.00", cell(160, 47, 4));
        }

        /// <summary>opens the form, types the cells of report bdh and saves; returns the messages the save shows</summary>
        private static List<string> SaveMessages(Func<Form> make, int bdh, params object[] cells)
        {
            // A fresh UiRun, so the list returned holds only this save's messages.
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                Form form = make();
                form.Show();
                Application.DoEvents();
                SheetView sv = Sheet(form, bdh);
                for (int i = 0; i < cells.Length; i += 3)
                {
                    sv.Cells[(int)cells[i], (int)cells[i + 1]].Text = (string)cells[i + 2];
                }
                Invoke(form, "tsbSave_Click");
                form.Close();
            });
            return ui.Messages;
        }

        [Fact]
        public void NonResidentReturnsCheckSaveShowAgainAndPack()
        {
            // Only the amount is typed, so the save stops at the empty name with one warning.
            Assert.Equal(new[] { "frmWarnMsg: 纳税人名称不能为空，保存失败" }, SaveMessages(() => new frmOD_FJMQYSDS_JSSB_YJB(), 20001, 6, 3, "1000"));

            UiRun ui = new UiRun();
            // Two reports, each saved on its own, so two success messages are expected.
            Func<int, int, int, string> cell = SaveAndReopen(ui, () => new frmOD_FJMQYSDS_JSSB_YJB(),
                20001, new object[] { 4, 1, "示例香港有限公司", 4, 4, "中华人民共和国香港特别行政区", 6, 3, "1000", 20, 3, "250" },
                20002, new object[] { 5, 3, "100" });
            Assert.Equal(new[] { "frmOkMsg: 保存成功！", "frmOkMsg: 保存成功！" }, ui.Messages);
            Assert.Equal("1000.00", cell(20001, 6, 3));
            Assert.Equal("100.00", cell(20002, 5, 3));
            XmlDocument doc = Packed(() => new SB_PackData_FJM_JS_JDSB().GetBwData(EnumMonthSeasonYear.Season));
            Assert.Equal("250", Node(doc, "//fjmqysdsjdnssbbsyyjssbqy2015From/bqybtse"));
            Assert.Equal("344", Node(doc, "//fjmqysdsjdnssbbsyyjssbqy2015From/jmgdqDm"));

            // A new UiRun starts its message list empty for the second form.
            ui = new UiRun();
            cell = SaveAndReopen(ui, () => new frmOD_FJMQYSDS_HDZS_YJB(), 40001, new object[] {
                4, 1, "示例香港有限公司", 4, 4, "中华人民共和国香港特别行政区", 11, 0, "咨询服务", 11, 1, "10000", 11, 2, "0.15", 11, 3, "1500", 14, 5, "1500" });
            Assert.Equal("1500.00", cell(40001, 14, 5));
            doc = Packed(() => new SB_PackData_FJM_HD_JDSB().GetBwData(EnumMonthSeasonYear.Season));
            // The row 14 figure of report 40001 becomes hc2 in the packed return.
            Assert.Equal("1500", Node(doc, "//fjmqysdsjdnssbbsyyhdzsqyFrom/hc2"));
            // The item row typed at row 11 is packed as a grid entry.
            Assert.Equal("咨询服务", Node(doc, "//fjmqysdsjdnssbbsyyhdzsqy2015Gridlb/xmmc"));
        }

        [Fact]
        public void NonResidentAnnualReturnSavedWithSaveAllShowsAgain()
        {
            UiRun ui = new UiRun();
            Func<int, int, int, string> cell = SaveAllAndReopen(ui, () => new frmOD_FJMQYSDS_HDZS_NB(), 50001, new object[] {
                4, 1, "示例香港有限公司", 4, 4, "中华人民共和国香港特别行政区", 11, 0, "咨询服务", 11, 1, "10000", 11, 2, "0.15", 11, 3, "1500" });
            // Contains, not Equal: only the save-all success is required among the messages.
            Assert.Contains("frmOkMsg: 全部保存成功！", ui.Messages);
            Assert.Equal(new[] { "示例香港有限公司", "10000.00" }, new[] { cell(50001, 4, 1), cell(50001, 11, 1) });
        }

        [Fact]
        public void NonResidentDeemedProfitReturnShowsItsItemRowsAgain()
        {
            UiRun ui = new UiRun();
            Func<int, int, int, string> cell = SaveAndReopen(ui, () => new frmOD_FJMQYSDS_HDZS_YJB(), 40001, new object[] {
                4, 1, "示例香港有限公司", 4, 4, "中华人民共和国香港特别行政区", 11, 0, "咨询服务", 11, 1, "10000", 11, 2, "0.15", 11, 3, "1500", 14, 5, "1500" });
            Assert.Equal("咨询服务", cell(40001, 11, 0));
        }

        [Fact]
        public void LiquidationReturnSavesShowsAgainAndPacks()
        {
            // The month's first and last day, used as the liquidation period in the sheet.
            string start = OD_SB_Date.MonthStartString, end = OD_SB_Date.MonthEndString;
            UiRun ui = new UiRun();
            Func<int, int, int, string> cell = SaveAndReopen(ui, () => new frmOD_JMQYQSSDS(),
                6001, new object[] { 1, 3, start, 1, 5, end, 2, 5, end, 5, 5, "5000", 16, 5, "0.25" },
                6002, new object[] { 5, 2, "100" },
                6003, new object[] { 5, 2, "50" },
                6004, new object[] { 5, 4, "300", 20, 0, "股东甲", 20, 2, "1000", 20, 3, "3000" });
            // Four reports, each saved on its own, give four success messages.
            Assert.Equal(Enumerable.Repeat("frmOkMsg: 保存成功！", 4), ui.Messages);
            // lines 6 (1+2-3-4+5), 11, 13 (11×12), 16 and 18 (16+17) compute the formulas their names print
            Assert.Equal("5000.00", cell(6001, 10, 5));
            Assert.Equal("1250.00", cell(6001, 22, 5));
            Assert.Equal("股东甲", cell(6004, 20, 0));
            XmlDocument doc = Packed(() => new SB_PackData_QYQSSDS().GetBwData(EnumMonthSeasonYear.Month));
            Assert.Equal("1250", Node(doc, "//qyqssdsSbbxxForm/ybtse"));
            Assert.Equal("股东甲", Node(doc, "//syccfpGridlb/gdmc"));
            // The two period ends are joined so that one assert checks both qsqjq and qsqjz.
            Assert.Equal(start + end, Node(doc, "//qyqssdsNsrxxForm/qsqjq") + Node(doc, "//qyqssdsNsrxxForm/qsqjz"));
        }

        [Fact]
        public void LiquidationSaveAllWritesWhatIsTyped()
        {
            UiRun ui = new UiRun();
            Func<int, int, int, string> cell = SaveAllAndReopen(ui, () => new frmOD_JMQYQSSDS(), 6001, new object[] {
                1, 3, OD_SB_Date.MonthStartString, 1, 5, OD_SB_Date.MonthEndString, 2, 5, OD_SB_Date.MonthEndString, 5, 5, "5000" });
            Assert.Equal(new[] { "frmOkMsg: 全部保存成功！" }, ui.Messages);
            Assert.Equal("5000.00", cell(6001, 5, 5));
        }

        [Fact]
        public void LiquidationIsDeclaredForItsOwnPeriodAndListedAsIncomeTax()
        {
            // q is the first day of the current month and z the last: one month on, less a day.
            // For a 30-day month, z falls on the 30th.
            DateTime q = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1), z = q.AddMonths(1).AddDays(-1);
            PublicInfo.Sys_Comp.HYDM = "1512";   // an industry the declare window knows
            UiRun ui = new UiRun();
            SaveAndReopen(ui, () => new frmOD_JMQYQSSDS(),
                6001, new object[] { 1, 3, q.ToString("yyyy-MM-dd"), 1, 5, z.ToString("yyyy-MM-dd"), 2, 5, z.ToString("yyyy-MM-dd"), 5, 5, "5000" },
                6002, new object[] { 5, 2, "100" },
                6003, new object[] { 5, 2, "50" },
                6004, new object[] { 20, 0, "股东甲", 20, 2, "1000" });
            string label = null;
            // Handles the declare window that tsbDeclare_Click opens from the liquidation form.
            ui.OnOtherForm = f =>
            {
                frmOD_SB_Declare declare = f as frmOD_SB_Declare;
                if (declare == null) return;
                // handed on again at the next tick until its Shown has chosen the 税种 and set the label
                label = declare.Controls.Find("lblSQ", true).Single().Text;
                if (label == string.Empty) throw new InvalidOperationException("the declare window is loading");
                // BeginInvoke runs the declare click and the close after the hook has returned, on
                // the window's own thread.
                declare.BeginInvoke(new Action(() => { declare.tsbDeclare_Click(null, EventArgs.Empty); declare.Close(); }));
            };
            ui.Run(() =>
            {
                Form form = new frmOD_JMQYQSSDS();
                form.Show();
                Application.DoEvents();
                // Opens the declare window, which the hook above handles.
                Invoke(form, "tsbDeclare_Click");
                form.Close();
            }, 120000);
            // the declare window names the 清算期间 the sheet holds, not the month
            Assert.Equal(string.Format("税款所属期： {0}年{1}月1日 至 {0}年{1}月{2}日", q.Year, q.Month, z.Day), label);
            Assert.Contains("frmOkMsg: 申报成功！(请进入申报管理--税费缴纳模块进行扣款)", ui.Messages);

            // 申报结果查询 downloads the feedback and names the declaration's 税种.
            string named = null, picCode = Pelbevio.eTax.TaxService.ClassLib.SafeVerify.PicCode;
            Pelbevio.eTax.TaxService.ClassLib.SafeVerify.PicCode = "1";
            try
            {
                new UiRun().Run(() =>
                {
                    using (frmOD_SB_Result form = new frmOD_SB_Result())
                    {
                        form.Show();
                        Application.DoEvents();
                        // The feedback download must report success before the results are
                        // queried.
                        Assert.True(form.UpdateFKXXALL());
                        // GetMethod on a derived type does not return private methods of its base,
                        // so QuerySBJG is looked up on frmTS_SB_Result.
                        var rows = (List<Pelbevio.eTax.TaxService.Model.DeclarationInfo>)typeof(Pelbevio.eTax.TaxService.Forms.frmTS_SB_Result).GetMethod("QuerySBJG", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(form, new object[] { "全部", DateTime.Now.Year.ToString(), DateTime.Now.Month.ToString(), "全部", "全部" });
                        DataGridView grid = (DataGridView)form.Controls.Find("dgvBXX", true).Single();
                        // The rows are bound to the grid so the SZ column shows the name the grid
                        // gives each row.
                        grid.DataSource = rows;
                        Application.DoEvents();
                        // Single requires exactly one row with levy code 10104 whose period starts
                        // on q.
                        named = Convert.ToString(grid.Rows.Cast<DataGridViewRow>().Single(r => ((Pelbevio.eTax.TaxService.Model.DeclarationInfo)r.DataBoundItem).ZSXM_DM == "10104"
                            && ((Pelbevio.eTax.TaxService.Model.DeclarationInfo)r.DataBoundItem).QSSQ == q).Cells["SZ"].Value);
                    }
                });
            }
            finally
            {
                Pelbevio.eTax.TaxService.ClassLib.SafeVerify.PicCode = picCode;
            }
            Assert.Equal("所得税", named);
        }

        [Fact]
        public void SavingsInterestReturnChecksSavesAndPacks()
        {
            // Row 7 holds 第8栏 and row 8 holds 第9栏; 100 is below 300, so the save is refused. The
            // next save uses 500 against 300.
            Assert.Contains("第8栏定期类应>=第9栏其中：一年期整存整取类", string.Join(" ", SaveMessages(() => new frmOD_CXCKLXSD(), 181, 2, 1, "0.2", 7, 1, "100", 8, 1, "300")));
            UiRun ui = new UiRun();
            Func<int, int, int, string> cell = SaveAndReopen(ui, () => new frmOD_CXCKLXSD(), 181, new object[] {
                2, 1, "0.2", 3, 1, "示例纳税人有限公司", 7, 1, "500", 8, 1, "300", 7, 5, "100" });
            Assert.Equal("500.00", cell(181, 7, 1));
            XmlDocument doc = Packed(() => new SB_PackData_KJCXCKLX().GetBwData(EnumMonthSeasonYear.Month));
            // The 500 typed at row 7 is packed as hc10.
            Assert.Equal("500", Node(doc, "//kjzbvoGrid/hc10"));
        }

        [Fact]
        public void SavingsInterestReturnSavedWithSaveAllShowsAgain()
        {
            UiRun ui = new UiRun();
            Func<int, int, int, string> cell = SaveAllAndReopen(ui, () => new frmOD_CXCKLXSD(), 181, new object[] {
                2, 1, "0.2", 3, 1, "示例纳税人有限公司", 7, 1, "700", 8, 1, "300", 7, 5, "100" });
            Assert.Contains("frmOkMsg: 全部保存成功！", ui.Messages);
            Assert.Equal("700.00", cell(181, 7, 1));
        }

        [Fact]
        public void VehiclePurchaseReturnChecksAndSaves()
        {
            // Nothing is typed, so the first check fails on the empty name, prefixed with the
            // report's title.
            Assert.Equal(new[] { "frmInfoMsg: 车辆购置税纳税申报表: 纳税人名称不能为空" }, SaveMessages(() => new frmOD_GZS_CLGZSNSSBB(), 191));
            UiRun ui = new UiRun();
            Func<int, int, int, string> cell = SaveAndReopen(ui, () => new frmOD_GZS_CLGZSNSSBB(), 191, new object[] {
                4, 2, "示例纳税人有限公司", 4, 7, "营业执照", 6, 2, "6510", 6, 7, "110", 8, 2, "A", 8, 5, "示例汽车有限公司", 9, 2, "WDA000000000001",
                9, 7, "示例牌XY7000", 10, 2, "LSV0000000000001", 10, 7, "EN0001", 11, 2, "5", 12, 2, "123000000000", 13, 2, "00000001", 12, 5, "200000",
                17, 3, DateTime.Today.ToString("yyyy-MM-dd"), 27, 0, "200000", 27, 2, "0.1", 27, 3, "20000", 27, 7, "20000" });
            Assert.Equal(new[] { "frmOkMsg: 保存成功！" }, ui.Messages);
            // 200000 at 0.1 gives the 20000 typed at row 27, shown again with two decimals.
            Assert.Equal("20000.00", cell(191, 27, 3));
            Assert.Equal("示例牌XY7000", cell(191, 9, 7));
        }

        [Fact]
        public void VehiclePurchaseSaveAllWritesWhatIsTyped()
        {
            UiRun ui = new UiRun();
            Func<int, int, int, string> cell = SaveAllAndReopen(ui, () => new frmOD_GZS_CLGZSNSSBB(), 191, new object[] {
                4, 2, "示例纳税人有限公司", 4, 7, "营业执照", 6, 2, "6510", 6, 7, "110", 8, 2, "A", 8, 5, "示例汽车有限公司", 9, 2, "WDA000000000001",
                9, 7, "示例牌XY7000", 10, 2, "LSV0000000000001", 10, 7, "EN0001", 11, 2, "5", 12, 2, "123000000000", 13, 2, "00000001", 12, 5, "200000",
                17, 3, DateTime.Today.ToString("yyyy-MM-dd"), 27, 0, "200000", 27, 2, "0.1", 27, 3, "20000", 27, 7, "20000" });
            Assert.Equal(new[] { "frmOkMsg: 全部保存成功！" }, ui.Messages);
            Assert.Equal("示例牌XY7000", cell(191, 9, 7));
        }

        [Fact]
        public void NonTaxRevenueReturnSavesAndShowsAgain()
        {
            string start = OD_SB_Date.MonthStartString, end = OD_SB_Date.MonthEndString;
            UiRun ui = new UiRun();
            Func<int, int, int, string> cell = SaveAndReopen(ui, () => new frmOD_FSSRSB(), 1601, new object[] {
                4, 1, "示例纳税人有限公司", 4, 12, "912301000000000001", 7, 0, "30223 水利建设基金", 7, 1, "302230100 水利建设基金", 7, 3, start, 7, 4, end,
                7, 7, "100000", 7, 11, "500" });
            Assert.Equal("500.00", cell(1601, 7, 11));
            Assert.Equal("30223 水利建设基金", cell(1601, 7, 0));
        }

        [Fact]
        public void TaxSurveySavesItsThreeTables()
        {
            UiRun ui = new UiRun();
            Func<int, int, int, string> cell = SaveAndReopen(ui, () => new frmOD_SSQYDC(),
                70001, new object[] { 8, 3, "159 其他有限责任公司", 9, 3, "1 是", 10, 3, "90 其他", 14, 3, "1 一般纳税人", 19, 3, "0000 非海关监管区域内企业",
                    20, 3, "0 不缴纳", 21, 3, "1 缴纳", 22, 3, "0 不缴纳", 24, 3, "0 不缴纳", 25, 3, "0 不缴纳", 26, 3, "0 不缴纳", 27, 3, "0 不缴纳",
                    28, 3, "0 不缴纳", 29, 3, "0 不缴纳", 30, 3, "0 否", 31, 3, "2018-03-01", 32, 6, "0451-00000000" },
                70002, new object[] { 5, 5, "100" },
                70003, new object[] { 8, 0, "0101 示例货物", 8, 1, "吨", 8, 2, "10" });
            // Three reports, each saved on its own, give three success messages.
            Assert.Equal(Enumerable.Repeat("frmOkMsg: 保存成功！", 3), ui.Messages);
            Assert.Equal("1 是", cell(70001, 9, 3));
            Assert.Equal("100.00", cell(70002, 5, 5));
            Assert.Equal("0101 示例货物", cell(70003, 8, 0));
        }

        [Fact]
        public void TaxSurveyInfoSheetKeepsTheHeadTypedInTheFirstCell()
        {
            // 单位负责人 typed into 38/1 alone (38/3 left empty) is saved and shows again.
            UiRun ui = new UiRun();
            Func<int, int, int, string> cell = SaveAndReopen(ui, () => new frmOD_SSQYDC(),
                70001, new object[] { 8, 3, "159 其他有限责任公司", 9, 3, "1 是", 10, 3, "90 其他", 14, 3, "1 一般纳税人", 19, 3, "0000 非海关监管区域内企业",
                    20, 3, "0 不缴纳", 21, 3, "1 缴纳", 22, 3, "0 不缴纳", 24, 3, "0 不缴纳", 25, 3, "0 不缴纳", 26, 3, "0 不缴纳", 27, 3, "0 不缴纳",
                    28, 3, "0 不缴纳", 29, 3, "0 不缴纳", 30, 3, "0 否", 31, 3, "2018-03-01", 32, 6, "0451-00000000", 38, 1, "张三" });
            Assert.Equal(new[] { "frmOkMsg: 保存成功！" }, ui.Messages);
            Assert.Equal("张三", cell(70001, 38, 1));
        }

        [Fact]
        public void TaxSurveyGoodsLineShowsEachSavedFigureInItsColumn()
        {
            // 货物劳务服务表 columns 33-36 (fields 32-35) each show again where they were typed.
            UiRun ui = new UiRun();
            Func<int, int, int, string> cell = SaveAndReopen(ui, () => new frmOD_SSQYDC(),
                70001, new object[] { 8, 3, "159 其他有限责任公司", 9, 3, "1 是", 10, 3, "90 其他", 14, 3, "1 一般纳税人", 19, 3, "0000 非海关监管区域内企业",
                    20, 3, "0 不缴纳", 21, 3, "1 缴纳", 22, 3, "0 不缴纳", 24, 3, "0 不缴纳", 25, 3, "0 不缴纳", 26, 3, "0 不缴纳", 27, 3, "0 不缴纳",
                    28, 3, "0 不缴纳", 29, 3, "0 不缴纳", 30, 3, "0 否", 31, 3, "2018-03-01", 32, 6, "0451-00000000" },
                70003, new object[] { 8, 0, "0101 示例货物", 8, 1, "吨", 8, 2, "10", 8, 33, "32", 8, 34, "33", 8, 35, "34", 8, 36, "35" });
            Assert.Equal(Enumerable.Repeat("frmOkMsg: 保存成功！", 2), ui.Messages);
            // The texts are parsed, so "32" and "32.00" both count as 32.
            Assert.Equal(new[] { 32m, 33m, 34m, 35m }, new[] { 33, 34, 35, 36 }.Select(c => decimal.Parse(cell(70003, 8, c))));
        }

        [Fact]
        public void TaxSurveyGoodsLineKeepsThe13PercentOutputTaxTypedInColumn19()
        {
            // 货物劳务服务表 column 19 (13%税率销项税额) typed, column 39 (第38栏) left empty: the figure shows again
            UiRun ui = new UiRun();
            Func<int, int, int, string> cell = SaveAndReopen(ui, () => new frmOD_SSQYDC(),
                70001, new object[] { 8, 3, "159 其他有限责任公司", 9, 3, "1 是", 10, 3, "90 其他", 14, 3, "1 一般纳税人", 19, 3, "0000 非海关监管区域内企业",
                    20, 3, "0 不缴纳", 21, 3, "1 缴纳", 22, 3, "0 不缴纳", 24, 3, "0 不缴纳", 25, 3, "0 不缴纳", 26, 3, "0 不缴纳", 27, 3, "0 不缴纳",
                    28, 3, "0 不缴纳", 29, 3, "0 不缴纳", 30, 3, "0 否", 31, 3, "2018-03-01", 32, 6, "0451-00000000" },
                70003, new object[] { 8, 0, "0101 示例货物", 8, 1, "吨", 8, 2, "10", 8, 19, "1300" });
            Assert.Equal(Enumerable.Repeat("frmOkMsg: 保存成功！", 2), ui.Messages);
            // The 1300 typed at column 19 shows again there even with column 39 left empty.
            Assert.Equal(1300m, decimal.Parse(cell(70003, 8, 19)));
        }

        [Fact]
        public void EntrustedCollectionReportSavesAndPacks()
        {
            string start = OD_SB_Date.MonthStartString, end = OD_SB_Date.MonthEndString;
            UiRun ui = new UiRun();
            Func<int, int, int, string> cell = SaveAndReopen(ui, () => new frmOD_WTDZSK(), 1501, new object[] {
                5, 0, "1512 白酒制造", 5, 1, "10109 城市维护建设税", 5, 2, "101090101 市区（增值税附征）", 5, 3, start, 5, 4, end, 5, 5, "10000", 5, 6, "0.07", 5, 8, "700" });
            Assert.Equal(new[] { "frmOkMsg: 保存成功！" }, ui.Messages);
            Assert.Equal("10109 城市维护建设税", cell(1501, 5, 1));
            // The 700 typed at row 5, column 8 shows again as "700.00".
            Assert.Equal("700.00", cell(1501, 5, 8));
            XmlDocument doc = Packed(() => new SB_PackData_WTDZ().GetBwData(EnumMonthSeasonYear.Month));
            // The basis typed at column 5 is packed as jsyj.
            Assert.Equal("10000", Node(doc, "//wtdzskbgbGridlb/jsyj"));
        }

        [Fact]
        public void EntrustedCollectionExtractionSumsEveryItemOfTheDetailReport()
        {
            // The detail report (1502) holds two 城市维护建设税 lines of the same period, rate and industry but of two
            // items, and its 合计 line last, as its save stores them; 提取 on the report (1501) lists each item with its amount.
            string sssq = OD_SB_Date.OD_SB_WTDZSKMonth();
            DateTime start = DateTime.Parse(OD_SB_Date.MonthStartString), end = DateTime.Parse(OD_SB_Date.MonthEndString);
            // A header row for report 1502 in the period gives the table number (BXH) that the
            // detail lines below are filed under.
            Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 1502, SSSQ = sssq, LRSJ = DateTime.Now, QSSJ = "", JZSJ = "" });
            int bxh = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 1502, sssq).BXH;
            // Builds one detail line. The payable amount is basis × rate: 10000 × 0.07 = 700.
            Func<int, string, string, string, string, DateTime, DateTime, decimal, Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_MXBGB> line = (lc, sshy, zsxm, zspm, jsyj, q, z, sl) =>
                new Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_MXBGB { BXH = bxh, LC = lc, BDZNSRSBH = "91230100000000009X", BDZNSRMC = "被代征人", BDZCBMC = "", BDZCBSBH = "", Flag1 = "", Flag2 = "", Flag3 = "",
                    SSHY = sshy, ZSXM = zsxm, ZSPM = zspm, ZSZM = "", SKSSQQ = q, SKSSQZ = z, JSYJ = jsyj, SL = sl, DWSE = 0, YNSE = decimal.Parse(jsyj) * sl, JMXZDM = "", JMSXMC = "", JMSE = 0, YJSK = 0, YDZSE = 0, YJDZSE = 0, SYBZ = "", SYBH = "", SYZL = "" };
            // The blank date, used for the total line's period.
            DateTime none = DateTime.Parse("1900-01-01");
            // DeleteAddTran is given the two item lines and the total line (LC 3) for this BXH.
            Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_WTDZSK_MXBGB().DeleteAddTran(bxh, new List<Pelbevio.eTax.OnlineDeclare.Model.OD_WTDZSK_MXBGB> {
                line(1, "1512 白酒制造", "10109 城市维护建设税|10109", "101090101 市区（增值税附征）|101090101", "10000", start, end, 0.07M),
                line(2, "1512 白酒制造", "10109 城市维护建设税|10109", "101090102 市区（消费税附征）|101090102", "2000", start, end, 0.07M),
                line(3, "--", "--|", "--|", "12000", none, none, 0M) });
            UiRun ui = new UiRun();
            Dictionary<string, string> read = new Dictionary<string, string>();
            ui.Run(() =>
            {
                Form form = new frmOD_WTDZSK();
                form.Show();
                Application.DoEvents();
                SheetView sv = Sheet(form, 1501);
                Invoke(form, "tsbExtract_Click");
                // Looked up again so the read uses whatever sheet is in place after 提取.
                sv = Sheet(form, 1501);
                // Rows 5 to 7: the two items, then the total; columns 0 to 5 run up to the amount.
                for (int r = 5; r <= 7; r++)
                    for (int c = 0; c <= 5; c++)
                        read[r + "/" + c] = sv.Cells[r, c].Text;
                form.Close();
            }, 120000);
            Assert.Equal("101090101 市区（增值税附征）", read["5/2"]);
            Assert.Equal(10000M, decimal.Parse(read["5/5"]));
            Assert.Equal("101090102 市区（消费税附征）", read["6/2"]);
            Assert.Equal(2000M, decimal.Parse(read["6/5"]));
            Assert.Equal("合计", read["7/0"]);
        }

        [Fact]
        public void EntrustedCollectionDetailGivesTheSurchargeReliefAndItsNetTax()
        {
            // A 教育费附加 line of the detail report (1502): 计税依据 1000 at 0.03 gives 30; the 小微 relief takes half
            // (code 0061049901), so 15 is left to pay.
            UiRun ui = new UiRun();
            Dictionary<int, string> read = new Dictionary<int, string>();
            ui.Run(() =>
            {
                Form form = new frmOD_WTDZSK();
                form.Show();
                Application.DoEvents();
                SheetView sv = Sheet(form, 1502);
                sv.Cells[4, 8].Text = "30203 教育费附加";
                sv.Cells[4, 13].Text = "1000";
                sv.Cells[4, 14].Text = "0.03";
                // Runs the change handler as if the basis cell (row 4, column 13) had been edited,
                // so the dependent cells fill in.
                form.GetType().GetMethod("fpSpread1_Change", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, new FarPoint.Win.Spread.ChangeEventArgs(null, 4, 13) });
                // Columns 16, 20, 22 and 24: the tax, the relief code, and two cells expected to
                // hold 15 (1000 × 0.03 = 30, less half).
                foreach (int c in new[] { 16, 20, 22, 24 })
                    read[c] = sv.Cells[4, c].Text;
                form.Close();
            }, 120000);
            Assert.Equal(30M, decimal.Parse(read[16]));
            Assert.StartsWith("0061049901 ", read[20]);
            Assert.Equal(15M, decimal.Parse(read[22]));
            Assert.Equal(15M, decimal.Parse(read[24]));
        }

        [Fact]
        public void EntrustedCollectionListsTheGrantedItems()
        {
            // The industry and levy-item lists of the report come from the bureau's grant for the login month.
            UiRun ui = new UiRun();
            string[] industries = null, items = null;
            ui.Run(() =>
            {
                frmOD_WTDZSK form = new frmOD_WTDZSK();
                // The combo lists are read from private fields right after construction, without
                // showing the form.
                industries = ((FarPoint.Win.Spread.CellType.ComboBoxCellType)typeof(frmOD_WTDZSK).GetField("cbcthydm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Items;
                items = ((FarPoint.Win.Spread.CellType.ComboBoxCellType)typeof(frmOD_WTDZSK).GetField("cbctzsxm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Items;
                form.Dispose();
            });
            Assert.Equal(new[] { "1512 白酒制造" }, industries);
            Assert.Equal(new[] { "10109 城市维护建设税", "30203 教育费附加" }, items);
        }

        [Fact]
        public void KeyTaxSourceReturnSavesAndPacks()
        {
            UiRun ui = new UiRun();
            Func<int, int, int, string> cell = SaveAndReopen(ui, () => new frmOD_ZDSY(),
                815, new object[] { 6, 2, "110 国有企业", 7, 2, "2018-03-01", 12, 2, "0 否", 15, 2, "1 非集团隶属关系的一般企业", 17, 2, "1 一般计税",
                    18, 2, "0 无", 19, 2, "0 不缴纳消费税", 20, 2, "1 按月", 21, 2, "0 不缴纳消费税", 23, 2, "11 查账征收", 25, 2, "1 按季", 26, 2, "1 大型企业",
                    24, 2, "0 无", 27, 2, "01 非上市公司", 29, 2, "000000 否，不是自贸区企业", 31, 2, "1 独立核算", 32, 2, "1 企业会计准则", 33, 2, "张三", 34, 2, "李四",
                    36, 2, "0451-00000000", 37, 2, "示例市示例路1号", 38, 2, "1 正常", 39, 2, "1 省级" },
                816, new object[] { 6, 3, "1000" },
                819, new object[] { 3, 1, "上升", 4, 1, "持平", 5, 1, "下降", 8, 1, "上升", 9, 1, "持平", 10, 1, "下降", 12, 1, "上升", 13, 1, "持平", 14, 1, "下降", 15, 1, "上升", 16, 1, "持平", 19, 1, "下降", 20, 1, "上升", 22, 1, "持平", 23, 1, "下降", 25, 1, "上升", 26, 1, "持平", 27, 1, "下降", 28, 1, "上升", 30, 1, "持平", 31, 1, "下降", 32, 1, "上升", 33, 1, "持平", 34, 1, "下降", 35, 1, "上升",
                    38, 1, "100000", 40, 1, "2000", 41, 1, "2000" });
            // Info messages are left out; three reports, each saved on its own, give three success
            // messages.
            Assert.Equal(Enumerable.Repeat("frmOkMsg: 保存成功！", 3), ui.Messages.Where(m => !m.StartsWith("frmInfoMsg")));
            Assert.Equal("张三", cell(815, 33, 2));
            Assert.Equal("持平", cell(819, 4, 1));
            Assert.Equal("1000.00", cell(816, 6, 3));
            XmlDocument doc = Packed(() => new SB_PackData_ZDSY().GetBwData(EnumMonthSeasonYear.Month));
            XmlDocument report = new XmlDocument();
            // The bw node holds a whole XML document as text, so it is loaded into a second
            // document.
            report.LoadXml(Node(doc, "//bw"));
            Assert.Equal("1000", Node(report, "//zdsyqyssxxybbGridlb/bq1"));
        }

        [Fact]
        public void KeyTaxSourceProductTableChecksEveryProductLine()
        {
            // 主要产品与税收信息表: the 本月 product line, then the last 累计 one, sells more than its stock and output;
            // the cursor is on the title, not on that line, when 保存 is clicked
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                Form form = new frmOD_ZDSY();
                form.Show();
                Application.DoEvents();
                SheetView sv = Sheet(form, 817);
                foreach (int row in new[] { 7, 12 })
                {
                    sv.Cells[row, 0].Text = "0101 示例产品";
                    sv.Cells[row, 2].Text = "10";
                    sv.Cells[row, 4].Text = "10";
                    sv.Cells[row, 6].Text = "5";
                }
                // Row 7 sells 50 against 10 + 10 of stock and output, breaking 第7列<=第3列+第5列.
                sv.Cells[7, 6].Text = "50";
                // The cursor is put on the title cell, away from the failing line.
                sv.SetActiveCell(0, 0);
                Invoke(form, "tsbSave_Click");
                // Row 7 is put right and row 12 broken, so the second save must catch the later
                // line.
                sv.Cells[7, 6].Text = "5";
                sv.Cells[12, 6].Text = "50";
                Invoke(form, "tsbSave_Click");
                form.Close();
            }, 120000);
            // One warning per save, both naming the same rule.
            Assert.Equal(2, ui.Messages.Count(m => m.StartsWith("frmWarnMsg: 本表数据应符合以下规则：") && m.EndsWith("第7列<=第3列+第5列")));
            // Neither save may succeed.
            Assert.DoesNotContain("frmOkMsg: 保存成功！", ui.Messages);
        }
    }
}
