/*
 * Tests run the withholding, levy and arrears forms: seed the month's due records with raw SQL,
 * fill cells, save through reflected handlers, reopen, read back and declare. Cycle runs the two
 * passes and routes any declare dialog to ResourceTaxReliefTests.DeclareWhenListed; Declared
 * checks the captured messages, the text read back and a single SBXX row for the tax kind. The
 * constructor installs a company carrying identity and contact fields, and Dispose restores the
 * original object and discards the database copy. Some tests also call forms directly and check
 * that exactly one dialog appeared.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.Remote;
using Xunit;

namespace Pelbevio.eTax.Tests.TaxService
{
    /// <summary>
    /// Local taxes B, second half: the returns 地税申报 opens for the month's 应申报 records (the
    /// withholding reports and the others below; 耕地占用税, 契税 and 委托代征 are declared in LocalReturnLinesTests),
    /// filled, saved, shown again and declared through the declare dialog.
    /// </summary>
    [Collection("TaxBureau")]
    public class LocalTaxesPartI2Tests : IDisposable
    {
        /// <summary>
        /// The same registration number is set as FxDjxh and G3_djxh and is written into every
        /// seeded row.
        /// </summary>
        private const string Djxh = "10112301000000000001";
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        /// <summary>
        /// Runs before each fact. Tests that later change fields (FxDjxh, DHHM and others) change
        /// this new object only, and Dispose discards it by restoring the saved reference.
        /// </summary>
        public LocalTaxesPartI2Tests()
        {
            PublicInfo.Sys_Comp = new Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", HYDM = "1512", FxDjxh = Djxh, G3_djxh = Djxh, G3_nsrztDm = "03",
                FxZgswjDm = "12301020000", G3_zgswjDm = "12301020000", G3_lrrDm = "", ZGSWJG = "12301020000", OD_SB_SBFS = 1,
                G3_scjydlxdh = "0451-00000000", G3_fddbrsfzjhm = "230102198001010011", G3_fddbrsfzjlxDm = "201", G3_djzclxDm = "110",
                OD_SB_DLRMC = "", OD_SB_DLRDZ = "", G3_fddbrxm = "张三", OD_SB_KJZG = "", G3_ssglyDm = "12301020101"
            };
        }

        public void Dispose()
        {
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        /// <summary>
        /// Finds only non-public handlers; a public one would not be found, and the Invoke on the
        /// null result would throw.
        /// </summary>
        private static void Call(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static SheetView Sheet(Form form, int bdh)
        {
            // The spread is found by control name anywhere in the form; exactly one FpSpread may
            // carry that name.
            FpSpread spread = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
            // Only returns the sheet and makes it neither active nor runs any tab-click handler,
            // so its layout must already be loaded when the form is shown.
            return spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == bdh);
        }

        /// <summary>the month's 应申报 record and the registration of a local levy item, as the base-data extraction stores them</summary>
        private static void Due(string zsxm, string zspm, string yzpzzl)
        {
            // First registers the levy item as valid (YXBZ 'Y') with the same industry code as
            // HYDM in the constructor; then adds the due record for the current year and month,
            // which is the period the forms look up.
            DbHelperSQL.ExecuteSql("INSERT INTO TS_SFZRDXXB (DJXH, ZSXM_DM, ZSPM_DM, ZSDLFS_DM, YXBZ, HY_DM) VALUES ('" + Djxh + "', '" + zsxm + "', '" + zspm + "', '0', 'Y', '1512')");
            DbHelperSQL.ExecuteSql("INSERT INTO TS_YSBXX (DJXH, NSRSBH, ZSXM_DM, ZSPM_DM, NSQXDM, ZSDLFSDM, ND, YF, YZPZZLDM, SKSSQQ, SKSSQZ, SBQX) VALUES ('" + Djxh + "', '"
                + TaxBureauServer.Nsrsbh + "', '" + zsxm + "', '" + zspm + "', '06', '0', '" + DateTime.Now.Year + "', '" + DateTime.Now.Month.ToString("00") + "', '" + yzpzzl + "', '20261101', '20261130', '2026-12-15')");
        }

        /// <summary>opens the form twice: fills and saves it, then reads it back and declares it through the declare dialog</summary>
        private static string Cycle<T>(UiRun ui, Func<T> open, int bdh, Action<T, SheetView> fill, Func<SheetView, string> read) where T : Form
        {
            // Set before Run, so the dialog opened by tsbDeclare_Click on the second pass is
            // declared once its report list is ready.
            ui.OnOtherForm = f => { if (f is frmTS_SB_Declare) ResourceTaxReliefTests.DeclareWhenListed(f, () => { }); };
            string shown = null;
            ui.Run(() =>
            {
                for (int pass = 0; pass < 2; pass++)
                {
                    // The using disposes each pass's form after Close, so the second pass has only
                    // stored data to show.
                    using (T form = open())
                    {
                        form.Show();
                        Application.DoEvents();
                        SheetView sheet = Sheet(form, bdh);
                        if (pass == 0)
                        {
                            // fill also receives the form, so it can call handlers and switch
                            // sheets before the save that follows.
                            fill(form, sheet);
                            Call(form, "tsbSave_Click");
                        }
                        else
                        {
                            // The read happens before the declaration, so shown reflects the
                            // reopened data, not anything the declare step changes.
                            shown = read(sheet);
                            Call(form, "tsbDeclare_Click");
                        }
                        form.Close();
                    }
                }
            });
            // Stays null if the run ends before the second pass reads.
            return shown;
        }

        /// <summary>saved, shown again after reopening, and declared: the stand-in's answer recorded with the return's tax kind</summary>
        private static void Declared(UiRun ui, string expected, string shown, int szlb)
        {
            // Contains rather than an exact list, because fill may save more than once and the
            // declaration adds its own messages.
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            Assert.Equal(expected, shown);
            Assert.Contains(ui.Messages, m => m.StartsWith("frmOkMsg: 申报成功"));
            // Exactly one declaration row may exist for the tax kind.
            Assert.Single(BLLInstance.CreateTS_SB_SBXX().GetModelList("SZLB=" + szlb));
        }

            [Fact]
        public void WithholdingReportIsSavedShownAgainAndDeclared()
        {
            // Unlike Due, this inserts no levy registration and no YZPZZLDM, and sets ZSDLFSDM to
            // '1'.
            DbHelperSQL.ExecuteSql("INSERT INTO TS_YSBXX (DJXH, NSRSBH, ZSXM_DM, ZSPM_DM, NSQXDM, ZSDLFSDM, ND, YF, SKSSQQ, SKSSQZ, SBQX) VALUES ('" + Djxh + "', '"
                + TaxBureauServer.Nsrsbh + "', '10111', '101110101', '06', '1', '" + DateTime.Now.Year + "', '" + DateTime.Now.Month.ToString("00") + "', '20261101', '20261130', '2026-12-15')");
            UiRun ui = new UiRun();
            string shown = Cycle(ui, () => new frmTS_DKDJ(), 29901001, (f, s) =>
            {
                // Eleven cells from column 0 of row 4; the text in column 10 is what is read back
                // as "30.00".
                string[] line = { "印花税", "101110101", "20261101", "20261130", "购销合同", "100000", "", "0.0003", "0", "30", "30" };
                for (int i = 0; i < line.Length; i++)
                {
                    s.Cells[4, i].Text = line[i];
                }
                // The main sheet is saved here, before the switch; Cycle saves again after fill
                // returns, covering the detail sheet.
                Call(f, "tsbSave_Click");
                // the detail report (a must too): its sheet opened as a tab click does, filled, and saved by the caller
                f.GetType().GetField("bIsClickSheet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, true);
                f.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().ActiveSheet = Sheet(f, 29901002);
                SheetView detail = Sheet(f, 29901002);
                line = new[] { "1", "91230100000000000X", "示例供货商", "印花税", "101110101", "20261101", "20261130", "购销合同", "", "100000", "", "", "0.0003", "", "", "30", "30" };
                for (int i = 0; i < line.Length; i++)
                {
                    detail.Cells[5, i].Text = line[i];
                }
            }, s => s.Cells[4, 10].Text);
            // The typed "30" is expected back as "30.00", under tax kind 10127.
            Declared(ui, "30.00", shown, 10127);
        }
            [Fact]
        public void NonTaxRevenueReturnIsSavedShownAgainAndDeclared()
        {
            Due("30149", "301490100", "BDA0611054");
            UiRun ui = new UiRun();
            string shown = Cycle(ui, () => new frmTS_FSSRSB(), 30149, (f, s) =>
            {
                // Row 5 gets three cells; column 15 is read back and its 150 must reach YBTSE.
                s.Cells[5, 7].Text = "10000";
                s.Cells[5, 11].Text = "150";
                s.Cells[5, 15].Text = "150";
            }, s => s.Cells[5, 15].Text);
            Declared(ui, "150.00", shown, 30149);
            // the declare dialog lists its report (getSZLB) and sends the saved lines, whose 应补退 the bureau answers
            Assert.Equal(150m, BLLInstance.CreateTS_SB_SBXX().GetModelList("SZLB=30149").Single().YBTSE);
        }
            [Fact]
        public void PensionArrearsReportIsSavedShownAgainAndDeclared()
        {
            UiRun ui = new UiRun();
            // The form's own declare handler uploads directly; the handler Cycle installs acts
            // only if a frmTS_SB_Declare opens, and here none does.
            string shown = Cycle(ui, () => new frmTS_QFSB(), 1089901, (f, s) =>
            {
                s.Cells[4, 1].Text = "2026";
                s.Cells[4, 2].Text = "10";
                s.Cells[4, 3].Text = "1000";
                s.Cells[4, 4].Text = "600";
            }, s => s.Cells[4, 3].Text);
            // its own 申报 uploads the saved report to the bureau (servlet_qssb), not through the declare dialog
            Assert.Equal(new[] { "frmOkMsg: 保存成功！", "frmOkMsg: 申报成功！" }, ui.Messages);
            // The typed "1000" comes back formatted as "1000.00".
            Assert.Equal("1000.00", shown);
        }
            [Fact]
        public void PensionArrearsReportIsSavedBySaveAll()
        {
            UiRun ui = new UiRun();
            int rows = 0;
            string[] shown = null;
            ui.Run(() =>
            {
                using (frmTS_QFSB form = new frmTS_QFSB())
                {
                    form.Show();
                    Application.DoEvents();
                    SheetView s = Sheet(form, 1089901);
                    // Adds a line so the sheet has data rows 4 and 5.
                    Call(form, "tsbAddLine_Click");
                    string[,] cells = { { "2026", "10", "1000", "600" }, { "2026", "11", "500", "300" } };
                    for (int r = 0; r < 2; r++)
                        for (int c = 0; c < 4; c++) s.Cells[4 + r, 1 + c].Text = cells[r, c];
                    // Recorded after typing; neither the save-all nor reopening may change the row
                    // count.
                    rows = s.RowCount;
                    // 全部保存 saves the sheet through the form's own save and keeps its two lines
                    Call(form, "tsbSaveAll_Click");
                    // Checked inside the run, right after the save-all, before the form closes.
                    Assert.Equal(rows, s.RowCount);
                    form.Close();
                }
                using (frmTS_QFSB form = new frmTS_QFSB())
                {
                    form.Show();
                    Application.DoEvents();
                    SheetView s = Sheet(form, 1089901);
                    // Year and month are joined, so "2026" and "10" read as "202610".
                    shown = new[] { s.Cells[4, 1].Text + s.Cells[4, 2].Text, s.Cells[4, 3].Text, s.Cells[5, 1].Text + s.Cells[5, 2].Text, s.Cells[5, 3].Text, s.RowCount.ToString() };
                    // the report is saved under G3_djxh: with another FxDjxh its own 申报 still uploads the saved lines
                    PublicInfo.Sys_Comp.FxDjxh = "";
                    // Declared after FxDjxh is blanked, so the upload uses the saved lines keyed
                    // by G3_djxh.
                    Call(form, "tsbDeclare_Click");
                    form.Close();
                }
            });
            Assert.Equal(new[] { "202610", "1000.00", "202611", "500.00", rows.ToString() }, shown);
            // The only message is the declaration's, so the save-all produced no success message
            // of its own.
            Assert.Equal(new[] { "frmOkMsg: 申报成功！" }, ui.Messages);
        }
            [Fact]
        public void PetroleumWindfallLevyIsDeclaredThroughTheDeclareDialog()
        {
            Due("30710", "307100100", "BDA0611055");
            UiRun ui = new UiRun();
            // declared once the dialog's Shown has chosen the tax and listed its report (a busy run can click before)
            ui.OnOtherForm = f => { if (f is frmTS_SB_Declare) ResourceTaxReliefTests.DeclareWhenListed(f, () => { }); };
            ui.Run(() =>
            {
                using (frmTS_FSSRSB_SY form = new frmTS_FSSRSB_SY())
                {
                    form.Show();
                    Application.DoEvents();
                    // Row 5 gets thirteen cells from column 0, and the sheet's last row gets
                    // columns 1 and 4 before saving.
                    SheetView s = Sheet(form, 30710);
                    string[] line = { "91230100000000000X", "示例油田", "1", "500", "100", "", "", "", "150", "0", "", "0", "150" };
                    for (int i = 0; i < line.Length; i++)
                    {
                        s.Cells[5, i].Text = line[i];
                    }
                    s.Cells[s.RowCount - 1, 1].Text = "张三";
                    s.Cells[s.RowCount - 1, 4].Text = "230102198001010011";
                    Call(form, "tsbSave_Click");
                    form.Close();
                }
                using (frmTS_SB_Declare declare = new frmTS_SB_Declare { EnumTS_SB_SZ = EnumTS_SB_SZLB.石油特别收益金 })
                {
                    // Shown modally; the OnOtherForm handler declares from inside the dialog once
                    // its report is listed.
                    declare.ShowDialog();
                }
            });
            // the dialog sends SJJZ.SB.SAVESYTBSYJSB.Submit and reads pzxh and ybtse from the answer
            Assert.Contains(ui.Messages, m => m.StartsWith("frmOkMsg: 申报成功"));
            // Exactly one declaration row is stored for tax kind 30710.
            Assert.Single(BLLInstance.CreateTS_SB_SBXX().GetModelList("SZLB=30710"));
        }
            [Fact]
        public void VehicleTaxCollectionReportLineCheckedByTheBureauIsSavedShownAgainAndDeclared()
        {
            // Set on the object the constructor made, so Dispose discards them with it.
            PublicInfo.Sys_Comp.DHHM = "0451-00000000";
            PublicInfo.Sys_Comp.OD_SB_JBR = "王五";
            PublicInfo.Sys_Comp.YYDZ = "哈尔滨市道里区示例路1号";
            UiRun ui = new UiRun();
            bool declarable = false;
            string shown = Cycle(ui, () => new frmTS_CCSDKDJ(), 21402001, (f, s) =>
            {
                string[] line = { "1", "李四", "201", "230102198001010022", "BD0001", "2026-11-01", "2027-10-31", "2026-11-01", "黑A00001", "LSVAA0000000000001",
                    "E000001", "示例牌", "K33", "2026-11-01", "A", "A", "1500", "5", "1.2", "2026", "101140101", "101140101", "1", "1", "300", "12", "300", "0",
                    "-", "-", "0", "-", "-", "-", "-", "0", "300", "0", "", "", "0", "", "", "300" };
                // Starts at 1, so column 0 of row 8 is never written and line[0] is unused.
                for (int i = 1; i < line.Length; i++)
                {
                    // Value, not Text, is set, so each cell takes the raw string before its cell
                    // type formats it.
                    s.Cells[8, i].Value = line[i];
                }
                // the 征收子目 typed by hand is one the line's drop-down offers (the 税目税额表's lines)
                s.Cells[8, 21].Value = ((FarPoint.Win.Spread.CellType.ComboBoxCellType)s.Cells[8, 21].CellType).ItemData[0];
                // Column 10 of the row four from the bottom is set to "1" and read back as the
                // last part of shown.
                s.Cells[s.RowCount - 4, 10].Text = "1";
                // a typed line carries no mark: 检测 looks the person up, registers them with the bureau and marks the line correct (00)
                Call(f, "tsbExtract_Click");
                // saved, a checked line may be declared at once
                Call(f, "tsbSave_Click");
                // Read right after the save, on the first form; the button is found by its item
                // name in the first toolStrip1.
                declarable = f.Controls.Find("toolStrip1", true).OfType<ToolStrip>().First().Items["tsbDeclare"].Enabled;
            }, s => s.Cells[8, 43].Text + " " + s.Cells[8, 47].Text + " " + s.Cells[8, 21].Text + " " + s.Cells[s.RowCount - 4, 10].Text);
            // Expected parts: column 43 as "300.00", the check mark "00" in column 47, column 21's
            // display text for the combo item, and "1".
            Declared(ui, "300.00 00 乘用车（1.0升（含）以下的） 1", shown, 10115);
            Assert.True(declarable);
            // the bureau answers the line's 合计 (HJ)
            Assert.Equal(300m, BLLInstance.CreateTS_SB_SBXX().GetModelList("SZLB=10115").Single().YBTSE);
        }
            [Fact]
        public void EntrustedCollectionDetailLineOffersTheEntrustmentsIndustryOnceItsNameIsClicked()
        {
            UiRun ui = new UiRun();
            // the person the bureau does not know is registered through the dialog the click opens; a second click finds the registration
            int dialogs = 0;
            // Matched by type name; BeginInvoke defers the typing and OK until the modal dialog's
            // own message loop runs, and dialogs counts how many opened.
            ui.OnOtherForm = f => { if (f.GetType().Name == "frmOD_Compzrrdj") { dialogs++; f.BeginInvoke(new Action(() => { f.Controls.Find("txtXm", true)[0].Text = "李四"; f.Controls.Find("btnOK", true).OfType<Button>().Single().PerformClick(); })); } };
            Cell industry = null;
            string idType = null;
            ui.Run(() =>
            {
                using (frmTS_WTDZSK form = new frmTS_WTDZSK())
                {
                    form.Show();
                    Application.DoEvents();
                    // The flag is public on this form, so it is set directly before switching
                    // sheets.
                    form.bIsClickSheet = true;
                    FpSpread spread = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
                    spread.ActiveSheet = Sheet(form, 1502);
                    spread.ActiveSheet.Cells[4, 0].Text = "230102198001010011";
                    // Takes the first non-public constructor, so it relies on that one taking
                    // these eight values.
                    object click = typeof(CellClickEventArgs).GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic)[0].Invoke(new object[] { null, 4, 1, 0, 0, MouseButtons.Left, false, false });
                    form.GetType().GetMethod("fpSpread1_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new[] { spread, click });
                    // The second click on the same cell must not open the dialog again: the test
                    // expects exactly one.
                    form.GetType().GetMethod("fpSpread1_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new[] { spread, click });
                    // The Cell is kept so its Locked flag and CellType can be checked after the
                    // run.
                    industry = spread.ActiveSheet.Cells[4, 7];
                    idType = spread.ActiveSheet.Cells[4, 5].Text;
                    form.Close();
                }
            });
            Assert.Equal(1, dialogs);
            Assert.Equal("201 居民身份证", idType);
            Assert.False(industry.Locked);
            // After the clicks, the industry cell is unlocked and offers exactly one item, "1512
            // 白酒制造".
            Assert.Equal(new[] { "1512 白酒制造" }, ((FarPoint.Win.Spread.CellType.ComboBoxCellType)industry.CellType).Items);
        }

        [Fact]
        public void EntrustedCollectionDetailLineShowsTheRegisteredPersonsNameAndIdentityUnderTheirHeadings()
        {
            UiRun ui = new UiRun();
            // The registration dialog is answered the same way but not counted.
            ui.OnOtherForm = f => { if (f.GetType().Name == "frmOD_Compzrrdj") f.BeginInvoke(new Action(() => { f.Controls.Find("txtXm", true)[0].Text = "李四"; f.Controls.Find("btnOK", true).OfType<Button>().Single().PerformClick(); })); };
            string name = null, shown = null;
            ui.Run(() =>
            {
                using (frmTS_WTDZSK form = new frmTS_WTDZSK())
                {
                    form.Show();
                    Application.DoEvents();
                    form.bIsClickSheet = true;
                    FpSpread spread = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single();
                    spread.ActiveSheet = Sheet(form, 1502);
                    SheetView s = spread.ActiveSheet;
                    s.Cells[4, 0].Text = "230102198001010033";
                    object click = typeof(CellClickEventArgs).GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic)[0].Invoke(new object[] { null, 4, 1, 0, 0, MouseButtons.Left, false, false });
                    MethodInfo cellClick = form.GetType().GetMethod("fpSpread1_CellClick", BindingFlags.Instance | BindingFlags.NonPublic);
                    // A single click both registers the person and fills the line.
                    cellClick.Invoke(form, new[] { spread, click });
                    name = s.Cells[4, 1].Text;
                    // Joins the heading in row 3 with the value in row 4 for each of columns 4, 5
                    // and 6.
                    shown = string.Join(" | ", Enumerable.Range(4, 3).Select(c => s.Cells[3, c].Text + " " + s.Cells[4, c].Text));
                    form.Close();
                }
            });
            Assert.Equal("李四", name);
            Assert.Equal("国籍（地区） 中华人民共和国 | 身份证件类型 201 居民身份证 | 身份证件号码 230102198001010033", shown);
        }
    }
}
