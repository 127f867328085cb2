/*
 * Drives the 资源税 form through its spreadsheet on the UI thread, against a database copy, a company
 * set in PublicInfo and the TaxBureauServer fixture shared through the TaxBureau collection. The
 * constructor seeds one registered item and its 应申报 record, and Dispose restores the company and
 * drops the copy. The helpers reach private handlers and fields by reflection: Show selects a
 * sheet by its Tag, Click also fires the cell-click handler, PickFirst answers the code-list
 * dialog, and DeclareWhenListed waits for the declare dialog before declaring. Tests that declare
 * read the fixture's store file to check the last request it received.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.Remote;
using Xunit;

namespace Pelbevio.eTax.Tests.TaxService
{
    /// <summary>
    /// 资源税 (frmTS_ZYS): 附表（三）'s 减免性质代码 picked from the code list, its save check's messages, the units its
    /// declaration carries and the 必填 marks of its declare dialog.
    /// </summary>
    [Collection("TaxBureau")]
    public class ResourceTaxReliefTests : IDisposable
    {
        /// <summary>
        /// Used as both FxDjxh and G3_djxh and as the DJXH of both seeded rows.
        /// </summary>
        private const string Djxh = "10112301000000000001";
        /// <summary>
        /// xUnit makes a new class instance for every test, so each test gets its own copy,
        /// disposed in Dispose.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// Captured by the field initializer, before the constructor replaces the company, so
        /// Dispose can put it back.
        /// </summary>
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;
        /// <summary>
        /// Path of the fixture's TaxBureau.store.xml, read after a declaration to find the request
        /// sent.
        /// </summary>
        private readonly string store;

        public ResourceTaxReliefTests(TaxBureauServer bureau)
        {
            // The fixture's folder field is private, so it is read by reflection. If GetField
            // finds no such field it returns null, and the constructor throws.
            store = System.IO.Path.Combine((string)typeof(TaxBureauServer).GetField("folder", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bureau), "TaxBureau.store.xml");
            // The company the forms read from PublicInfo. The empty strings give those fields a
            // non-null value.
            PublicInfo.Sys_Comp = new Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", HYDM = "1512", FxDjxh = Djxh, G3_djxh = Djxh, G3_nsrztDm = "03",
                FxZgswjDm = "12301020000", G3_zgswjDm = "12301020000", G3_lrrDm = "", ZGSWJG = "12301020000", OD_SB_SBFS = 1,
                G3_scjydlxdh = "0451-00000000", G3_fddbrsfzjhm = "230102198001010011", G3_fddbrsfzjlxDm = "201", G3_djzclxDm = "110",
                OD_SB_DLRMC = "", OD_SB_DLRDZ = "", G3_fddbrxm = "张三", OD_SB_KJZG = "", G3_ssglyDm = "12301020101", G3_bsrxm = "张三", G3_Zcdz = "哈尔滨", G3_scjydz = "哈尔滨"
            };
            // the registered 资源税 item and its 应申报 record, as the extraction stores them (June's, a period no other test declares 资源税 for to the shared stand-in)
            DbHelperSQL.ExecuteSql("INSERT INTO TS_SFZRDXXB (DJXH, ZSXM_DM, ZSPM_DM, ZSZM_DM, NSQX_DM, ZSDLFS_DM, YXBZ, SLHDWSE, RDYXQQ, RDYXQZ) VALUES ('" + Djxh + "', '10107', '101071101', '', '06', '0', 'Y', 0.06, '2018-01-01', '9999-12-31')");
            // ND and YF take the current year and the zero-padded current month (July gives 07),
            // while the period stays fixed. The row uses the same DJXH, ZSXM_DM and ZSPM_DM as the
            // registered item above.
            DbHelperSQL.ExecuteSql("INSERT INTO TS_YSBXX (DJXH, NSRSBH, ZSXM_DM, ZSPM_DM, NSQXDM, ZSDLFSDM, SKSSQQ, SKSSQZ, ND, YF) VALUES ('" + Djxh + "', '" + TaxBureauServer.Nsrsbh + "', '10107', '101071101', '06', '0', '20260601', '20260630', '"
                + DateTime.Now.Year + "', '" + DateTime.Now.Month.ToString("00") + "')");
        }

        /// <summary>
        /// Restores the company first, then drops the database copy.
        /// </summary>
        public void Dispose()
        {
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        /// <summary>
        /// Invokes a private event handler by name with a null sender and empty args, so a handler
        /// that reads its sender gets null.
        /// </summary>
        private static void Call(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>shows the sheet of the report bdh, as its tab does</summary>
        private static SheetView Show(Form form, int bdh)
        {
            // Single throws unless exactly one FpSpread named fpSpread1 is found.
            FpSpread spread = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
            // Sets the form's private bIsClickSheet flag before switching sheets. The flag is left
            // set.
            form.GetType().GetField("bIsClickSheet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
            // Each sheet's Tag holds its report number. The cast throws on a sheet whose Tag is
            // not an int, and Single throws if no sheet or several sheets match.
            spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == bdh);
            return spread.ActiveSheet;
        }

        /// <summary>shows the sheet of the report bdh and clicks its cell, as a user does</summary>
        private static SheetView Click(Form form, int bdh, int row, int column)
        {
            Show(form, bdh);
            // CellClickEventArgs is built by reflection from its non-public constructor: a null
            // view, then row and column, two zeros, the left button and two false flags.
            form.GetType().GetMethod("fpSpread1_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null,
                Activator.CreateInstance(typeof(CellClickEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { null, row, column, 0, 0, MouseButtons.Left, false, false }, null) });
            // Reads the active sheet again after the handler has run, rather than reusing the one
            // Show selected.
            return form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().ActiveSheet;
        }

        /// <summary>a code picker's codes; its first one is taken (an empty list is closed)</summary>
        private static string PickFirst(Form picker)
        {
            // Collects the listed codes, comma-joined, before confirming. An empty list gives an
            // empty string.
            string listed = string.Join(",", picker.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text));
            // Single throws unless exactly one button is captioned 确定.
            picker.Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();
            // If the picker is still visible after 确定, it is closed here so it does not stay open.
            if (picker.Visible) picker.Close();
            return listed;
        }

        /// <summary>declares on the declare dialog once it has listed the reports (its Load may still be running when it shows)</summary>
        internal static void DeclareWhenListed(Form dialog, Action listed)
        {
            // This is a WinForms Timer, so it ticks on the UI thread every 100 ms until the dialog
            // has listed its reports.
            Timer wait = new Timer { Interval = 100 };
            wait.Tick += (s, e) =>
            {
                // An empty LstReport means Load is still running, so the tick returns and the next
                // one checks again. The cast requires the dialog to be a frmTS_SB_Declare.
                if (((frmTS_SB_Declare)dialog).LstReport.Count == 0) return;
                // Disposed before the work, so no later tick runs the action or the declaration a
                // second time.
                wait.Dispose();
                try
                {
                    // The caller's action runs before declaring, so it sees the listed dialog. The
                    // dialog is closed whether or not either call throws.
                    listed();
                    Call(dialog, "tsbDeclare_Click");
                }
                finally { dialog.Close(); }
            };
            wait.Start();
        }

        [Fact]
        public void ReliefScheduleLineIsSavedWithAListedReliefCodeAndItsRatioMessageReadsOnce()
        {
            string listed = null;
            // The code list is answered through BeginInvoke, so PickFirst runs once the dialog is
            // up and pumping messages. listed records what the list offered.
            UiRun ui = new UiRun { OnOtherForm = f => { if (f is frmTS_BB_ComLst_Only) f.BeginInvoke(new Action(() => listed = PickFirst(f))); } };
            ui.Run(() =>
            {
                using (frmTS_ZYS form = new frmTS_ZYS())
                {
                    form.Show();
                    Application.DoEvents();
                    // Clicking column 8 of row 7 opens the code list. The first code is taken into
                    // that cell, which is the one later saved as jmxzdm.
                    SheetView three = Click(form, 20703004, 7, 8);
                    three.Cells[7, 1].Value = "101071101";
                    // Covers columns 0 to 10 of row 7. A null leaves its cell as it is, so columns
                    // 1 and 8 keep the item and the picked code. Column 9 gets 2, outside the
                    // range the ratio check allows.
                    string[] line = { null, null, null, "减免项目", "0211", "100", "1000", "0.06", null, "2", "30" };
                    for (int c = 0; c < line.Length; c++)
                        if (line[c] != null) three.Cells[7, c].Text = line[c];
                    // The first save meets the ratio of 2 and reports it. The second, with 0.5,
                    // saves the line, and 1000 × 0.06 × 0.5 gives the 30 already typed in column
                    // 10.
                    Call(form, "tsbSave_Click");
                    three.Cells[7, 9].Text = "0.5";
                    Call(form, "tsbSave_Click");
                    form.Close();
                }
            });
            // The picker offered exactly one code, and it is the one stored.
            Assert.Equal("0006049901", listed);
            Assert.Contains(ui.Messages, m => m.EndsWith(": 第1行,列名称 减征比例 ，必须大于0且小于等于1，请核实！"));
            // No 不能为空 message, so the filled line passes the empty-field checks in both saves.
            Assert.DoesNotContain(ui.Messages, m => m.Contains("不能为空"));
            Assert.Contains("0006049901", BLLInstance.CreateTS_ZYS_20703004().GetModelList("1=1").Select(l => l.jmxzdm));
        }

        [Fact]
        public void ReliefTaxTypedOnALineWithoutReliefVolumeStaysAfterAClick()
        {
            // 申报表（二） chosen by 选择报表 for the return's period
            BLLInstance.CreateTS_BB_BXXSel().Add(new Pelbevio.eTax.TaxService.Model.TS_BB_BXXSel { NSRSBH = TaxBureauServer.Nsrsbh, UISZDM = 20701, BDH = 20702001, SSSQ = "20260601-20260630" });
            string kept = null;
            new UiRun().Run(() =>
            {
                using (frmTS_ZYS form = new frmTS_ZYS())
                {
                    form.Show();
                    Application.DoEvents();
                    // 本期减免税额 typed on a line with no 本期减免销量, then a click elsewhere on the sheet
                    Show(form, 20702001).Cells[7, 11].Text = "300";
                    // Clicking column 0 of the same row runs the cell-click handler, which must
                    // leave the 300 typed in column 11 in place.
                    kept = Click(form, 20702001, 7, 0).Cells[7, 11].Text;
                    form.Close();
                }
            });
            // Compared as a decimal rather than as text, because the sheet may format the figure.
            Assert.Equal(300m, TS_DataConvert.GetDecimalFromCellText(kept));
        }

        [Fact]
        public void ReliefScheduleLineSavedWithoutAReliefItemNameReopensWithItsFigures()
        {
            string reopened = null;
            UiRun ui = new UiRun { OnOtherForm = f => { if (f is frmTS_BB_ComLst_Only) f.BeginInvoke(new Action(() => PickFirst(f))); } };
            ui.Run(() =>
            {
                using (frmTS_ZYS form = new frmTS_ZYS())
                {
                    form.Show();
                    Application.DoEvents();
                    // Opens the code list for column 8. PickFirst takes its first code, and the
                    // listed codes are not kept here.
                    SheetView three = Click(form, 20703004, 7, 8);
                    // The item and the unit code are set as cell values rather than text.
                    three.Cells[7, 1].Value = "101071101";
                    three.Cells[7, 4].Value = "0211";
                    // 减免项目名称 (column 3) left empty, as the GUI leaves it
                    string[] line = { null, null, null, null, null, "100", "5000", "0.06", null, "0.5", "150" };
                    for (int c = 0; c < line.Length; c++)
                        if (line[c] != null) three.Cells[7, c].Text = line[c];
                    // Saves and closes, so the second form reads the line back from the database.
                    Call(form, "tsbSave_Click");
                    form.Close();
                }
                using (frmTS_ZYS form = new frmTS_ZYS())
                {
                    form.Show();
                    Application.DoEvents();
                    SheetView three = Show(form, 20703004);
                    // Columns 3 to 10 of row 7, comma-joined. 5000 × 0.06 × 0.5 = 150 matches the
                    // amount saved.
                    reopened = string.Join(",", Enumerable.Range(3, 8).Select(c => three.Cells[7, c].Text));
                    form.Close();
                }
            });
            // The empty name comes first, the unit code reappears by its name, the figures are
            // shown with two decimals, and the picked code sits in column 8.
            Assert.Equal(",0211-吨,100.00,5000.00,0.06,0006049901,0.50,150.00", reopened);
        }

        [Fact]
        public void ScheduleOneRefusesTwoLinesOfTheSameItemWithoutASubItem()
        {
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                using (frmTS_ZYS form = new frmTS_ZYS())
                {
                    form.Show();
                    Application.DoEvents();
                    SheetView one = Show(form, 20703002);
                    // tsbAddLine adds a second line, so rows 7 and 8 both exist on the sheet.
                    form.Controls.Find("toolStrip1", true).OfType<ToolStrip>().First().Items["tsbAddLine"].PerformClick();
                    // Both rows get the same item, the same unit and the same figures, with no
                    // sub-item, which is the duplicate the save must refuse.
                    foreach (int row in new[] { 7, 8 })
                    {
                        one.Cells[row, 1].Value = "101071101";
                        one.Cells[row, 10].Value = "0211";
                        foreach (int c in new[] { 3, 9 }) one.Cells[row, c].Text = "100000";
                        one.Cells[row, 11].Text = "1000";
                    }
                    Call(form, "tsbSave_Click");
                    form.Close();
                }
            });
            Assert.Contains(ui.Messages, m => m.EndsWith(": 第1行,同一征收品目和同一征收子目只能有一条，请核实重复数据！"));
            Assert.Empty(BLLInstance.CreateTS_ZYS_20703002().GetModelList("1=1"));
        }

        [Fact]
        public void ReliefScheduleUnitIsPickedFromTheUnitListSavedAsItsCodeAndReopensByName()
        {
            // July's return, a period no other test declares 资源税 for to the shared stand-in
            DbHelperSQL.ExecuteSql("UPDATE TS_YSBXX SET SKSSQQ = '20260701', SKSSQZ = '20260731' WHERE ZSXM_DM = '10107'");
            string units = null, reopened = null;
            // Code lists are answered with their first entry. The declare dialog, once it has
            // listed its reports, declares with no extra action.
            UiRun ui = new UiRun { OnOtherForm = f =>
            {
                if (f is frmTS_BB_ComLst_Only) f.BeginInvoke(new Action(() => PickFirst(f)));
                if (f is frmTS_SB_Declare) DeclareWhenListed(f, () => { });
            } };
            ui.Run(() =>
            {
                using (frmTS_ZYS form = new frmTS_ZYS())
                {
                    form.Show();
                    Application.DoEvents();
                    SheetView three = Click(form, 20703004, 7, 8);
                    three.Cells[7, 1].Value = "101071101";
                    // the unit list shows the names; picking 吨 gives the cell its code, as the list's editor does
                    ComboBoxCellType unit = (ComboBoxCellType)three.Cells[7, 4].CellType;
                    // Items holds the names shown and ItemData the codes at the same index.
                    units = string.Join(",", unit.Items);
                    // IndexOf returns -1 if 0211-吨 is missing, and the ItemData lookup then
                    // throws.
                    three.Cells[7, 4].Value = unit.ItemData[Array.IndexOf(unit.Items, "0211-吨")];
                    string[] line = { null, null, null, "减免项目", null, "100", "1000", "0.06", null, "0.5", "30" };
                    for (int c = 0; c < line.Length; c++)
                        if (line[c] != null) three.Cells[7, c].Text = line[c];
                    Call(form, "tsbSave_Click");
                    // The main sheet's row 8 carries the totals. 100000 × 0.06 = 6000, less the 30
                    // relief from 附表（三） and two zeros, gives 5970.
                    SheetView main = Show(form, 20703001);
                    main.Cells[8, 0].Value = "101071101";
                    string[] sums = { null, null, null, "0211", "1000", "100000", "0.06", "6000", "30", "0", "0", "5970" };
                    for (int c = 0; c < sums.Length; c++)
                        if (sums[c] != null) main.Cells[8, c].Text = sums[c];
                    Call(form, "tsbSave_Click");
                    // Declares after saving. The frmTS_SB_Declare this opens is handled by
                    // DeclareWhenListed in OnOtherForm.
                    Call(form, "tsbDeclare_Click");
                    form.Close();
                }
                using (frmTS_ZYS form = new frmTS_ZYS())
                {
                    form.Show();
                    Application.DoEvents();
                    // A fresh form, so the unit cell is filled from the saved code.
                    reopened = Show(form, 20703004).Cells[7, 4].Text;
                    form.Close();
                }
            });
            Assert.Equal("0211-吨,0511-立方米（方）", units);
            // The saved line's jsdw holds the code, not the name.
            Assert.Equal("0211", BLLInstance.CreateTS_ZYS_20703004().GetModelList("lc=1").Single().jsdw);
            Assert.Equal("0211-吨", reopened);
            Assert.Contains(ui.Messages, m => m.StartsWith("frmOkMsg: 申报成功"));
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(store);
            // The store's last child element is the latest exchange. Its Request text is itself
            // XML, so it is parsed again before being searched.
            string request = doc.DocumentElement.ChildNodes.OfType<System.Xml.XmlElement>().Last().SelectSingleNode("Request").InnerText;
            doc.LoadXml(request);
            Assert.Equal("0211", doc.SelectSingleNode("//TS_ZYS_20703004/jsdw").InnerText);
        }

        [Fact]
        public void DeclarationCarriesTheUnitCodeAndItsDialogMarksOnlyTheMainSheetRequired()
        {
            string marks = null, extracted = null, reopened = null;
            UiRun ui = new UiRun { OnOtherForm = f =>
            {
                if (f is frmTS_BB_ComLst_Only) f.BeginInvoke(new Action(() => PickFirst(f)));
                // each listed report's 报表 and 必填 cells, as the dialog shows them
                if (f is frmTS_SB_Declare) DeclareWhenListed(f, () => marks = string.Join(",", f.Controls.Find("dgvBXX", true).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                    .Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells["colTS_BB_BXXBSM"].Value).Split('(')[0] + r.Cells["colIsMust"].Value)));
            } };
            ui.Run(() =>
            {
                using (frmTS_ZYS form = new frmTS_ZYS())
                {
                    form.Show();
                    Application.DoEvents();
                    // 附表（一）'s line: the item and the unit by their pickers (the unit cell shows 0211-吨)
                    Click(form, 20703002, 7, 1);
                    SheetView one = Click(form, 20703002, 7, 10);
                    Assert.Equal("0211-吨", one.Cells[7, 10].Text);
                    one.Cells[7, 3].Text = "100000";
                    one.Cells[7, 9].Text = "100000";
                    one.Cells[7, 11].Text = "1000";
                    Call(form, "tsbSave_Click");
                    SheetView main = Show(form, 20703001);
                    // Extract fills the main sheet's row 8 from what was saved. Its unit cell is
                    // kept as extracted.
                    Call(form, "tsbExtract_Click");
                    extracted = main.Cells[8, 3].Text;
                    // With no relief, 100000 × 0.06 = 6000, columns 8 to 10 are 0, and column 11
                    // equals column 7.
                    main.Cells[8, 7].Text = "6000";
                    foreach (int c in new[] { 8, 9, 10 }) main.Cells[8, c].Text = "0";
                    main.Cells[8, 11].Text = "6000";
                    Call(form, "tsbSave_Click");
                    Call(form, "tsbDeclare_Click");
                    form.Close();
                }
                // reopened, 附表（一） and the main sheet show the saved unit code by its name
                using (frmTS_ZYS form = new frmTS_ZYS())
                {
                    form.Show();
                    Application.DoEvents();
                    reopened = Show(form, 20703002).Cells[7, 10].Text + "," + Show(form, 20703001).Cells[8, 3].Text;
                    form.Close();
                }
            });
            Assert.Equal("0211-吨", extracted);
            Assert.Equal("0211-吨,0211-吨", reopened);
            // Only the main 申报表 is marked √. The other listed reports have no mark after their
            // names.
            Assert.Equal("申报表（一）,申报表（二）,申报表√,附表（一）,附表（二）,附表（三）", marks);
            Assert.Contains(ui.Messages, m => m.StartsWith("frmOkMsg: 申报成功"));
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(store);
            string request = doc.DocumentElement.ChildNodes.OfType<System.Xml.XmlElement>().Last().SelectSingleNode("Request").InnerText;
            // The request carries the unit code and no 吨 anywhere, so no unit name reaches the
            // declaration.
            Assert.Contains("<jsdw>0211</jsdw>", request);
            Assert.DoesNotContain("吨", request);
        }
    }
}
