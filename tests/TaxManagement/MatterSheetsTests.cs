/*
 * Fills in 涉税办理 matter forms inside the module shell the way a user would, and checks the
 * messages, receipts and sheet values they produce. Each test gets a fresh StartingDbCopy and
 * TaxBureauServer from the fields, plus a registered default company from the constructor. Dispose
 * clears the static PublicInfo user and company, then closes the bureau and the database. In a
 * test, ModuleShell.Run carries out the shell steps, UiRun.OnOtherForm answers each dialog or
 * receipt a matter opens, and UiRun.Messages collects the messages shown for the assertions to
 * search afterwards. Private handlers are reached through Call. Type and Choose go through the
 * spread's own cell editors, so a locked cell or an entry the list doesn't offer fails the test.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.FoundationInfo;
using Pelbevio.eTax.Tests.OnlineVerify;
using Pelbevio.eTax.Tests.Remote;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.TaxManagement
{
    /// <summary>
    /// 涉税办理 matters filled as the user fills them (typing into the cells the sheet lets him edit, choosing from the
    /// lists it offers) and filed to the stand-in bureau, from the shell.
    /// </summary>
    public class MatterSheetsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test has its own
        /// database copy and bureau server.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly TaxBureauServer bureau = new TaxBureauServer();

        public MatterSheetsTests()
        {
            // The company's taxpayer number is TaxBureauServer.Nsrsbh. The professional-firm test
            // expects that same number to appear on the person form.
            Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", ZGSWJG = "12301000000", FxDjxh = "10112301000000000001",
                G3_djxh = "10112301000000000001", G3_gdslxDm = 1, G3_zgswjDm = "12301000000", FxZgswjDm = "12301000000", FxZgswskfjDm = "12301020000", FxNsrztDm = "03", kqccsztdjbz = "N", CIsDefault = 1
            });
        }

        public void Dispose()
        {
            // The statics are cleared first, then the bureau and the database are disposed in the
            // reverse of their creation order.
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            bureau.Dispose();
            db.Dispose();
        }

        /// <summary>
        /// Looks the method up by name, public or not. A name that matches no instance method makes
        /// GetMethod return null, so the call throws. A name with several overloads makes GetMethod
        /// itself throw. Either way the test fails at that handler.
        /// </summary>
        private static void Call(object target, string name, params object[] args)
        {
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>Types into a cell the sheet lets the user edit.</summary>
        private static void Type(FpSpread spread, int row, int column, string text)
        {
            // StartCellEditing returns false for a cell the sheet won't let the user edit, and the
            // assertion names that cell. Otherwise the text goes into the live editor and
            // StopCellEditing commits it, the same path a real edit takes.
            spread.ActiveSheet.SetActiveCell(row, column);
            Assert.True(spread.StartCellEditing(null, true), "cell " + row + "," + column + " cannot be edited");
            spread.EditingControl.Text = text;
            spread.StopCellEditing();
        }

        /// <summary>Chooses an entry of the list a cell offers.</summary>
        private static void Choose(FpSpread spread, int row, int column, string entry)
        {
            spread.ActiveSheet.SetActiveCell(row, column);
            Assert.True(spread.StartCellEditing(null, true), "cell " + row + "," + column + " cannot be edited");
            ComboBox list = Assert.IsAssignableFrom<ComboBox>(spread.EditingControl);
            // FindIndex returns -1 when no entry's text equals the wanted one. Setting -1 leaves
            // nothing selected, and the next assertion then fails with the entry and the cell.
            list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == entry);
            Assert.True(list.SelectedIndex >= 0, entry + " is not offered at " + row + "," + column);
            spread.StopCellEditing();
        }

        /// <summary>The event of a left click on this cell.</summary>
        private static CellClickEventArgs CellClick(int row, int column)
        {
            // CellClickEventArgs is built through its non-public constructor: no view, the row and
            // column, zero for both coordinates, the left mouse button and two false flags.
            return (CellClickEventArgs)Activator.CreateInstance(typeof(CellClickEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { null, row, column, 0, 0, MouseButtons.Left, false, false }, null);
        }

        /// <summary>A file uploaded as the attachment button uploads it; returns the name the sheet keeps.</summary>
        private static string Attach(string name)
        {
            // Four bytes are written to a temporary file, uploaded under the given name through
            // UploadFileByBW, and the temporary file is deleted. The tests store the returned name
            // in the attachment sheet's Tag.
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllBytes(file, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            Assert.True(Pelbevio.eTax.TaxManagement.ClassLib.FtpUpload.UploadFileByBW(file, name));
            System.IO.File.Delete(file);
            return name;
        }

        [Fact]
        public void AccountingSystemFilingOffersItsListsAndFilesTwoStatements()
        {
            UiRun ui = new UiRun();
            ui.OnOtherForm = f =>
            {
                // The startup dialog is confirmed and the DetailForm submitted through their
                // private handlers. Both are queued with BeginInvoke so each handler runs after
                // its form is shown.
                if (f is StartupDialog) f.BeginInvoke(new Action(() => Call(f, "btnOK_Click", f, EventArgs.Empty)));
                else if (f is DetailForm) f.BeginInvoke(new Action(() => Call(f, "btnSubmit_Click", f, EventArgs.Empty)));
            };
            ModuleShell.Run(ui, shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_FinancialrecordCmd");
                AccountingDataForm form = ModuleShell.Hosted<AccountingDataForm>(v);
                FpSpread spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
                SheetView attached = ModuleShell.Field<FpSpread>(form, "fpSpread2").ActiveSheet;
                // Attachment row 2, column 7 is marked 已上传 with the uploaded file's name in its
                // Tag, so the sheet has an attachment when it files.
                attached.Cells[2, 7].Text = "已上传";
                attached.Cells[2, 7].Tag = Attach("cwkj.jpg");
                // Column 2 of rows 7, 8 and 10 is chosen from its list: row 8 gets 直线折旧法, rows 7
                // and 10 get 其他.
                foreach (int r in new[] { 7, 8, 10 }) Choose(spread, r, 2, r == 8 ? "直线折旧法" : "其他");
                // Row 9 is clicked through the form's cell-click handler before its list is
                // chosen; the statement rows' columns 2 and 3 get the same treatment below.
                Call(form, "fpSpread1_CellClick", spread, CellClick(9, 2));
                Choose(spread, 9, 2, "平均年限法");
                // Addline_Click adds the statement lines, which this test then fills at rows 17
                // and 18.
                Call(form, "Addline_Click", form, EventArgs.Empty);
                string[][] lines = { new[] { "资产负债表", "年报", "45日", "年报表" }, new[] { "利润表", "月报", "15日", "月报表" } };
                for (int i = 0; i < 2; i++)
                {
                    Choose(spread, 17 + i, 0, lines[i][0]);
                    Choose(spread, 17 + i, 1, lines[i][1]);
                    // The first save runs after row 17's first two columns are set but before any
                    // 报送期限 is chosen. Zero-based row 17 is the sheet's 18th row, which is why the
                    // first assertion expects a message about 第18行 having an empty 报送期限.
                    if (i == 0) Call(form, "tsbSave_Click", form, EventArgs.Empty);
                    foreach (int c in new[] { 2, 3 })
                    {
                        Call(form, "fpSpread1_CellClick", spread, CellClick(17 + i, c));
                        Choose(spread, 17 + i, c, lines[i][c]);
                    }
                }
                // Columns 1 and 3 of the sheet's last row are typed through the editor before the
                // final save files the matter.
                Type(spread, spread.ActiveSheet.RowCount - 1, 1, "张三");
                Type(spread, spread.ActiveSheet.RowCount - 1, 3, "李四");
                Call(form, "tsbSave_Click", form, EventArgs.Empty);
            });
            Assert.Contains(ui.Messages, m => m.Contains("会计报表情况第18行报送期限为空"));
            // Only the final save is expected to file, and its message must carry a 受理号.
            Assert.Contains(ui.Messages, m => m.Contains("财务会计制度备案已提交") && m.Contains("受理号"));
        }

        [Fact]
        public void ReliefFilingStartsAfreshOnEachOpeningAndOffersTheVatLevyItems()
        {
            UiRun ui = new UiRun();
            // Counts how many times the setup dialog opens; the test expects one per opening of
            // the node.
            int setups = 0;
            ui.OnOtherForm = f =>
            {
                if (f is TaxReliefFilingInitForm)
                {
                    setups++;
                    ComboBox levy = ModuleShell.All(f).OfType<ComboBox>().First(c => c.Name == "comboBox1");
                    // Picks the levy entry whose text contains ":10101" and the first entry of
                    // comboBox3. The dialog's tsbJC_Click handler is then queued with BeginInvoke.
                    levy.SelectedIndex = levy.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains(":10101"));
                    ModuleShell.All(f).OfType<ComboBox>().First(c => c.Name == "comboBox3").SelectedIndex = 0;
                    f.BeginInvoke(new Action(() => Call(f, "tsbJC_Click", f, EventArgs.Empty)));
                }
                else if (f is Pelbevio.eTax.Common.Utility.frmTS_BB_ComLst_Only)
                    f.BeginInvoke(new Action(() => ModuleShell.All(f).OfType<Button>().First(b => b.Text == "确定").PerformClick()));
            };
            string item = null;
            ModuleShell.Run(ui, shell =>
            {
                shell.ClickToolbar("信息查询");
                shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxreliefsCmd");
                // The node is clicked twice. setups must be 2, so the second opening has to show
                // the setup dialog again instead of keeping the first setup.
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxreliefsCmd");
                ExemptionDeclarationForm form = ModuleShell.Hosted<ExemptionDeclarationForm>(v);
                FpSpread spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
                // Clicking cell (6,4) fills it. Its text and Tag are joined with a space and must
                // read "商业（13%） 101014001".
                Call(form, "fpSpread1_CellClick", spread, CellClick(6, 4));
                item = spread.ActiveSheet.Cells[6, 4].Text + " " + spread.ActiveSheet.Cells[6, 4].Tag;
            });
            Assert.Equal(2, setups);
            Assert.Equal("商业（13%） 101014001", item);
        }

        [Fact]
        public void TripartiteAgreementRegisteredIsListedAgainAndPrints()
        {
            UiRun ui = new UiRun();
            // Agreement numbers in the order the print form opens with them.
            System.Collections.Generic.List<string> printed = new System.Collections.Generic.List<string>();
            ui.OnOtherForm = f =>
            {
                if (f is frmSX_WQSFXY_CKZHXX)
                    f.BeginInvoke(new Action(() =>
                    {
                        // The account list is answered by selecting its first item and pressing
                        // 确定.
                        ModuleShell.All(f).OfType<ListView>().First().Items[0].Selected = true;
                        ModuleShell.All(f).OfType<Button>().First(b => b.Text == "确定").PerformClick();
                    }));
                else if (f is frmSX_WQSFXY_Print) { printed.Add(((frmSX_WQSFXY_Print)f).ls_sfxyh); f.BeginInvoke(new Action(f.Close)); }
            };
            ModuleShell.Run(ui, shell =>
            {
                shell.ClickToolbar("信息查询");
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxThreepartyagreement");
                TripartiteAgreementForm form = ModuleShell.Hosted<TripartiteAgreementForm>(v);
                FpSpread spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
                // Printing with row 4 active is expected to print an existing agreement, the first
                // number in printed.
                spread.ActiveSheet.SetActiveCell(4, 0);
                Call(form, "Tsb_Print_Click", form, EventArgs.Empty);
                Call(form, "tsb_Addline_Click", form, EventArgs.Empty);
                int row = spread.ActiveSheet.RowCount - 1;
                // On the added last row, column 3 gets the agreement number, column 7 is clicked,
                // and column 6 gets a district name with its code as Tag.
                Type(spread, row, 3, "23010012026000077");
                Call(form, "fpSpread1_CellClick", spread, CellClick(row, 7));
                spread.ActiveSheet.Cells[row, 6].Value = "道里区";
                spread.ActiveSheet.Cells[row, 6].Tag = "230102";
                // Column 0 of the new row is made active before saving and printing. Of the three
                // print calls, printed must end up with exactly two numbers in the asserted order.
                spread.ActiveSheet.SetActiveCell(row, 0);
                Call(form, "tsbSave_Click", form, EventArgs.Empty);
                Call(form, "Tsb_Print_Click", form, EventArgs.Empty);
                // Reopening the node hosts a fresh form; row 5 is where the new agreement is
                // expected to be listed and printed from.
                v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxThreepartyagreement");
                form = ModuleShell.Hosted<TripartiteAgreementForm>(v);
                spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
                spread.ActiveSheet.SetActiveCell(5, 0);
                Call(form, "Tsb_Print_Click", form, EventArgs.Empty);
            });
            Assert.Contains(ui.Messages, m => m.Contains("待审批"));
            Assert.Equal(new[] { "23010012026000001", "23010012026000077" }, printed);
        }

        [Fact]
        public void OutboundCertificateCancellationDrawsItsSheetsInTheirOwnFontNotTheControls()
        {
            UiRun ui = new UiRun();
            ui.OnOtherForm = f =>
            {
                // The setup dialog is closed without an answer, so only the sheets' default fonts
                // are checked.
                if (f is OutOfAreaInitForm) f.BeginInvoke(new Action(f.Close));
            };
            float[] sizes = null;
            ModuleShell.Run(ui, shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxBusinessCancelCmd");
                AttachmentUploadForm2 form = ModuleShell.Hosted<AttachmentUploadForm2>(v);
                // Reads each sheet's DefaultStyle.Font. A null font counts as 0 points, so a sheet
                // without its own font fails the 9-point assertion.
                sizes = new[] { "fpSpread1", "fpSpread2" }.Select(n => ModuleShell.Field<FpSpread>(form, n).ActiveSheet.DefaultStyle.Font)
                    .Select(font => font == null ? 0f : font.SizeInPoints).ToArray();
            });
            Assert.Equal(new[] { 9f, 9f }, sizes);
        }

        [Fact]
        public void AMattersSetupDialogOpensOverItsFormCoveringTheWorkspace()
        {
            UiRun ui = new UiRun();
            System.Drawing.Size view = System.Drawing.Size.Empty, workspace = System.Drawing.Size.Empty;
            ui.OnOtherForm = f =>
            {
                if (!(f is frmSX_KQYSXBG_CSH)) return;
                // When the setup dialog opens, the size of the control two parents above the
                // latest OutOfTownTaxCertApplicationForm is taken, along with that control's
                // parent's DisplayRectangle size.
                Control host = Application.OpenForms.OfType<OutOfTownTaxCertApplicationForm>().Last().Parent.Parent;
                view = host.Size;
                workspace = host.Parent.DisplayRectangle.Size;
                f.BeginInvoke(new Action(f.Close));
            };
            ModuleShell.Run(ui, shell =>
            {
                shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxSaveReportCmd");
                shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxForBusinessCmd");
            });
            // A non-empty workspace size shows the setup dialog really opened and the sizes were
            // captured.
            Assert.NotEqual(System.Drawing.Size.Empty, workspace);
            Assert.True(view.Width >= workspace.Width && view.Height >= workspace.Height, view + " does not cover " + workspace);
        }

        [Fact]
        public void OutboundApplicationTotalsItsTwoContractsAndItsReceiptShowsBoth()
        {
            UiRun ui = new UiRun();
            string[] receipt = null;
            ui.OnOtherForm = f =>
            {
                if (f is frmSX_KQYSXBG_CSH)
                {
                    // The setup dialog is answered by setting its public fields and DialogResult
                    // directly, without BeginInvoke. It gets Qutes, a district code, the short
                    // name and the full name.
                    frmSX_KQYSXBG_CSH d = (frmSX_KQYSXBG_CSH)f;
                    d.Qutes = true;
                    d.ls_xzqhdm = "230103";
                    d.ls_xzqhmc = "南岗区";
                    d.ls_xzqhmc1 = "黑龙江省哈尔滨市南岗区";
                    f.DialogResult = DialogResult.OK;
                }
                else if (f is frmSX_WCJYSQ_MX) f.BeginInvoke(new Action(() => Call(f, "button1_Click", f, EventArgs.Empty)));
                else if (f is frmSX_Public_HZ)
                    f.BeginInvoke(new Action(() =>
                    {
                        // Receipt rows 9 and 10, column 0, are expected to hold the two contract
                        // names.
                        SheetView r = ModuleShell.Field<FpSpread>(f, "fpSpread1").ActiveSheet;
                        receipt = new[] { r.Cells[9, 0].Text, r.Cells[10, 0].Text };
                        f.Close();
                    }));
            };
            string total = null;
            ModuleShell.Run(ui, shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxForBusinessCmd");
                OutOfTownTaxCertApplicationForm form = ModuleShell.Hosted<OutOfTownTaxCertApplicationForm>(v);
                FpSpread spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
                SheetView sheet = spread.ActiveSheet;
                sheet.Cells[6, 1].Text = "批发零售";
                sheet.Cells[6, 1].Tag = "01";
                sheet.Cells[6, 6].Text = "其他机械设备及电子产品批发";
                // Row 9 is made active before tsbExport_Click; the two contract lines then fill
                // rows 9 and 10.
                sheet.SetActiveCell(9, 0);
                Call(form, "tsbExport_Click", form, EventArgs.Empty);
                string[][] lines = { new[] { "办公设备", "50000" }, new[] { "电子产品", "30000" } };
                for (int i = 0; i < 2; i++)
                {
                    sheet.Cells[9 + i, 0].Text = lines[i][0];
                    sheet.Cells[9 + i, 2].Text = "哈尔滨市南岗区";
                    sheet.Cells[9 + i, 4].Text = DateTime.Today.ToString("yyyy-MM-dd");
                    sheet.Cells[9 + i, 6].Text = DateTime.Today.AddDays(30).ToString("yyyy-MM-dd");
                    // Only the amounts go through the editor. The sheet's total, three rows from
                    // the bottom in column 2, must then read 50000 + 30000 = 80000.
                    Type(spread, 9 + i, 7, lines[i][1]);
                }
                total = sheet.Cells[sheet.RowCount - 3, 2].Text;
                // The last two rows' column 2 gets a purchaser and a contact before tsbJC_Click
                // files the application.
                sheet.Cells[sheet.RowCount - 2, 2].Text = "示例采购有限公司";
                sheet.Cells[sheet.RowCount - 1, 2].Text = "张三";
                Call(form, "tsbJC_Click", form, EventArgs.Empty);
            });
            Assert.Equal(80000m, decimal.Parse(total));
            // If no receipt was read, the failure message lists every message shown, to show where
            // filing stopped.
            Assert.True(receipt != null, string.Join(" | ", ui.Messages));
            Assert.Equal(new[] { "办公设备", "电子产品" }, receipt);
        }

        [Fact]
        public void DeferredPaymentTotalsTheTwoTaxesDeferred()
        {
            UiRun ui = new UiRun();
            string total = null;
            ModuleShell.Run(ui, shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxYQJNSKSQCmd");
                DelayedTaxPaymentForm form = ModuleShell.Hosted<DelayedTaxPaymentForm>(v);
                FpSpread spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
                // Waits until the loaded data reaches row 15, column 8 before typing into column
                // 9.
                InformationQueryTests.Until(() => spread.ActiveSheet.Cells[15, 8].Text != string.Empty);
                Type(spread, 14, 9, "5000");
                Type(spread, 15, 9, "3000");
                // Rows 14 and 15 hold 5000 and 3000, so the total in column 2, three rows from the
                // bottom, must be 8000.
                total = spread.ActiveSheet.Cells[spread.ActiveSheet.RowCount - 3, 2].Text;
            });
            Assert.Equal(8000m, decimal.Parse(total));
        }

        [Fact]
        public void TaxRegistrationQueryNamesEachLevyItem()
        {
            UiRun ui = new UiRun();
            string[] items = null, pms = null;
            ModuleShell.Run(ui, shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("信息查询"), "FI_SFZRDCmd");
                Pelbevio.eTax.FoundationInfomation.Forms.frmFI_SFZRD form = ModuleShell.Hosted<Pelbevio.eTax.FoundationInfomation.Forms.frmFI_SFZRD>(v);
                Call(form, "tsbLoadJbxx_Click", form, EventArgs.Empty);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                // Range(1, RowCount - 1) covers rows 1 through the last and skips row 0. A sheet
                // with a single row gives empty arrays, and the Contains assertions then fail.
                items = Enumerable.Range(1, sheet.RowCount - 1).Select(r => sheet.Cells[r, 0].Text).ToArray();
                pms = Enumerable.Range(1, sheet.RowCount - 1).Select(r => sheet.Cells[r, 1].Text).ToArray();
            });
            foreach (string name in new[] { "资源税", "耕地占用税", "其他专项收入", "财务报表" }) Assert.Contains(name, items);
            // 品目 are named, not shown as their codes (环境保护税's 101211001, 非税收入's 301490100)
            foreach (string name in new[] { "大气污染物", "非税收入通用申报" }) Assert.Contains(name, pms);
            // No non-empty 品目 text may consist only of digits.
            Assert.DoesNotContain(pms, p => p.Length > 0 && p.All(char.IsDigit));
        }

        [Fact]
        public void ProfessionalFirmSavesWithItsRequiredFieldsIsFoundAgainAndOpensItsPersonForm()
        {
            UiRun ui = new UiRun();
            string personSheet = null, listed = null;
            int persons = 0;
            // the first person form submits a person, the second lists him
            ui.OnOtherForm = f =>
            {
                if (f is Pelbevio.eTax.TaxProfessionService.Forms.frmTPS_PersonInfoGather)
                    f.BeginInvoke(new Action(() =>
                    {
                        SheetView p = ModuleShell.Field<FpSpread>(f, "fpSpread1").ActiveSheet;
                        personSheet = p.Cells[1, 2].Text;
                        // persons++ == 0 holds only for the first person form: it fills rows 3 to
                        // 8 and submits. The second reads fpSpread2's first listed name.
                        // personSheet is overwritten on each opening.
                        if (persons++ == 0)
                        {
                            p.Cells[3, 2].Value = "201"; p.Cells[3, 4].Text = "230102199001010011"; p.Cells[3, 6].Text = "王五";
                            p.Cells[4, 2].Value = "20"; p.Cells[4, 4].Value = "01"; p.Cells[4, 6].Text = "13800000001";
                            p.Cells[5, 2].Text = "5"; p.Cells[6, 2].Text = "李四"; p.Cells[8, 2].Value = "01";
                            Call(f, "tsbSubmit_Click", f, EventArgs.Empty);
                        }
                        else listed = ModuleShell.Field<FpSpread>(f, "fpSpread2").ActiveSheet.Cells[1, 1].Text;
                        f.Close();
                    }));
            };
            bool personButton = false;
            int saved = 0;
            ModuleShell.Run(ui, shell =>
            {
                shell.ClickToolbar("信息查询");
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_SSZYFWJGGLCmd");
                var form = ModuleShell.Hosted<Pelbevio.eTax.TaxProfessionService.Forms.frmTPS_InsPersonInfoGather>(v);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                // Sets the fields this test needs for saving: column 5 of rows 4 and 8, and row
                // 6's 税务师事务所 type.
                sheet.Cells[4, 5].Value = "N";
                sheet.Cells[6, 1].Value = "税务师事务所";
                sheet.Cells[8, 5].Text = "李四";
                Call(form, "tsbSave_Click", form, EventArgs.Empty);
                // Records how many messages existed at save time, so the later assertion checks
                // only messages shown after it.
                saved = ui.Messages.Count;
                v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_SSZYFWJGGLCmd");
                form = ModuleShell.Hosted<Pelbevio.eTax.TaxProfessionService.Forms.frmTPS_InsPersonInfoGather>(v);
                // After reopening, the person button must be enabled. Its handler is then invoked
                // twice, one call for each person form the callback handles.
                personButton = ModuleShell.Field<ToolStripButton>(form, "tsbPersonInfoGather").Enabled;
                Call(form, "tsbPersonInfoGather_Click", form, EventArgs.Empty);
                Call(form, "tsbPersonInfoGather_Click", form, EventArgs.Empty);
            });
            Assert.Contains(ui.Messages, m => m.Contains("提交成功"));
            Assert.DoesNotContain(ui.Messages.Skip(saved), m => m.Contains("未进行涉税专业机构实名信息采集") || m.Contains("Exception"));
            Assert.True(personButton);
            Assert.Equal(TaxBureauServer.Nsrsbh, personSheet);
            Assert.Equal("王五", listed);
        }

        [Fact]
        public void SimpleCancellationsCommitmentIsSavedFoundAgainAndNotMadeTwice()
        {
            UiRun ui = new UiRun();
            System.Collections.Generic.List<int> shown = new System.Collections.Generic.List<int>();
            ui.OnOtherForm = f =>
            {
                if (f is frmSX_ZXDJ_BBB_Print)
                {
                    System.Collections.IList items = ((frmSX_ZXDJ_BBB_Print)f).lst_cn;
                    // Records how many lst_cn items each print form received, with -1 when the
                    // list is null.
                    shown.Add(items == null ? -1 : items.Count);
                    f.BeginInvoke(new Action(f.Close));
                }
            };
            ModuleShell.Run(ui, shell =>
            {
                // a matter filed earlier and still waiting: the 承诺 即办 path
                shell.ClickToolbar("信息查询");
                Assert.True(new Pelbevio.eTax.TaxManagement.ClassLib.SxSoapClient().Submit_Request("SJJZ.DJ.CKZHZHBG.SP", Pelbevio.eTax.TaxManagement.ClassLib.SB_CompressStr.Compress("<taxML/>")).Flag);
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxDestroy_JbCmd");
                CancelRegistrationForm form = ModuleShell.Hosted<CancelRegistrationForm>(v);
                FpSpread spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
                spread.ActiveSheet.Cells[2, 1].Text = "依法解散";
                spread.ActiveSheet.Cells[4, 1].Text = "股东会决议解散";
                // toolStripButton1_Click is followed by a date 30 days ahead in row RowCount - 6,
                // then delete-line, toolStripButton2_Click and delete-line again. Two print forms
                // must open, the second listing items, and one message must say the matter can't
                // be made twice.
                Call(form, "toolStripButton1_Click", form, EventArgs.Empty);
                spread.ActiveSheet.Cells[spread.ActiveSheet.RowCount - 6, 1].Value = DateTime.Today.AddDays(30);
                Call(form, "tsb_Deleteline_Click", form, EventArgs.Empty);
                Call(form, "toolStripButton2_Click", form, EventArgs.Empty);
                Call(form, "tsb_Deleteline_Click", form, EventArgs.Empty);
            });
            Assert.Contains(ui.Messages, m => m.Contains("承诺书保存成功"));
            Assert.Equal(2, shown.Count);
            Assert.True(shown[1] > 0, "查询文书 listed no items");
            Assert.Contains(ui.Messages, m => m.Contains("不能重复办理"));
        }

        [Fact]
        public void SimpleCancellationSavesWhileItsCommitmentIsShown()
        {
            UiRun ui = new UiRun();
            ModuleShell.Run(ui, shell =>
            {
                shell.ClickToolbar("信息查询");
                Assert.True(new Pelbevio.eTax.TaxManagement.ClassLib.SxSoapClient().Submit_Request("SJJZ.DJ.CKZHZHBG.SP", Pelbevio.eTax.TaxManagement.ClassLib.SB_CompressStr.Compress("<taxML/>")).Flag);
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxDestroy_JbCmd");
                CancelRegistrationForm form = ModuleShell.Hosted<CancelRegistrationForm>(v);
                FpSpread spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
                spread.ActiveSheet.Cells[2, 1].Text = "依法解散";
                spread.ActiveSheet.Cells[4, 1].Text = "股东会决议解散";
                Call(form, "toolStripButton1_Click", form, EventArgs.Empty);
                // Saving right after toolStripButton1_Click must not complain of an empty 注销原因说明
                // and must report 简易注销保存成功.
                Call(form, "tsbSave_Click", form, EventArgs.Empty);
            });
            Assert.DoesNotContain(ui.Messages, m => m.Contains("注销原因说明不能为空"));
            Assert.Contains(ui.Messages, m => m.Contains("简易注销保存成功"));
        }

        [Fact]
        public void DepositAccountReportRefusesANonDateTakesItsHandlerAndFilesANewAccount()
        {
            UiRun ui = new UiRun();
            string receiptLine = null, district = null;
            ui.OnOtherForm = f =>
            {
                if (f is Pelbevio.eTax.TaxManagement.ClassLib.frmTS_SX_ComLst)
                {
                    ListView list = ModuleShell.Field<ListView>(f, "lvItems");
                    // The district list is answered by selecting the row whose second column reads
                    // 南岗区 and confirming.
                    list.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "南岗区").Selected = true;
                    Call(f, "btnOK_Click", f, EventArgs.Empty);
                }
                else if (f is DepositAccountDetailForm)
                {
                    // The district is the last record's city code followed by its district code,
                    // expected to be "230103".
                    district = ((DepositAccountDetailForm)f).Records.Last().xzqh_shi_dm + ((DepositAccountDetailForm)f).Records.Last().xzqh_q_dm;
                    f.BeginInvoke(new Action(() => Call(f, "button1_Click", f, EventArgs.Empty)));
                }
                else if (f is frmSX_Public_HZ)
                    f.BeginInvoke(new Action(() =>
                    {
                        receiptLine = ModuleShell.Field<FpSpread>(f, "fpSpread1").ActiveSheet.Cells[6, 0].Text + " " + ModuleShell.Field<FpSpread>(f, "fpSpread1").ActiveSheet.Cells[6, 9].Text;
                        f.Close();
                    }));
            };
            ModuleShell.Run(ui, shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxSaveReportCmd");
                DepositAccountReportForm form = ModuleShell.Hosted<DepositAccountReportForm>(v);
                FpSpread spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
                SheetView sheet = spread.ActiveSheet;
                // Waits until row 5, column 9 has loaded, so the added line doesn't race the
                // sheet's own fill.
                InformationQueryTests.Until(() => sheet.Cells[5, 9].Text != string.Empty);
                Call(form, "tsb_Addline_Click", form, EventArgs.Empty);
                // The new account line is second to last; the last row takes the handler's name
                // later.
                int row = sheet.RowCount - 2;
                Choose(spread, row, 0, "新增");
                string[][] picked = { new[] { "1", "一般存款账户", "1120" }, new[] { "3", "黑龙江省", "23" }, new[] { "4", "哈尔滨市", "2301" },
                    new[] { "6", "中国银行", "104" }, new[] { "7", "中国银行示例市南岗支行", "104261000102" }, new[] { "10", "人民币", "CNY" } };
                // Each entry is a column index, the text shown and the code kept in the cell's
                // Tag.
                foreach (string[] p in picked) { sheet.Cells[row, int.Parse(p[0])].Text = p[1]; sheet.Cells[row, int.Parse(p[0])].Tag = p[2]; }
                Call(form, "fpSpread1_CellClick", spread, CellClick(row, 5));
                sheet.Cells[row, 7].Text = "中国银行示例市南岗支行";
                Type(spread, row, 2, "J2610000000099");
                Type(spread, row, 8, "示例纳税人有限公司");
                Type(spread, row, 9, "6217000000000000099");
                Choose(spread, row, 11, "否");
                Choose(spread, row, 12, "否");
                Choose(spread, row, 13, "否");
                Type(spread, row, 14, "20261201");
                SheetView attached = ModuleShell.Field<FpSpread>(form, "fpSpread2").ActiveSheet;
                attached.Cells[2, 7].Text = "已上传";
                attached.Cells[2, 7].Tag = Attach("ckzh.jpg");
                // The first save has no handler, so 经办人为空 is expected. The handler is then typed
                // into the last row.
                Call(form, "tsbSave_Click", form, EventArgs.Empty);
                Type(spread, sheet.RowCount - 1, 4, "张三");
                // Column 16 gets a value that is not a valid yyyyMMdd date, which must yield
                // 注销日期格式不正确. Clearing it lets the third save file, and its receipt row 6 shows 新增
                // and the account number.
                sheet.Cells[row, 16].Text = "20261301";
                Call(form, "tsbSave_Click", form, EventArgs.Empty);
                sheet.Cells[row, 16].Text = string.Empty;
                Call(form, "tsbSave_Click", form, EventArgs.Empty);
            });
            Assert.Contains(ui.Messages, m => m.Contains("注销日期格式不正确"));
            Assert.Contains(ui.Messages, m => m.Contains("经办人为空"));
            Assert.Equal("新增 6217000000000000099", receiptLine);
            Assert.Equal("230103", district);
        }
    }
}
