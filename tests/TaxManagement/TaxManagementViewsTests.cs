/*
 * Drives 涉税办理 and 信息查询 views through ModuleShell against a TaxBureauServer. Each test fills
 * FpSpread cells, presses private toolbar handlers and answers the pop-up forms each matter
 * raises. A UiRun.OnOtherForm hook recognises those pop-ups by type and acts on them through
 * BeginInvoke, while the run body fills and submits the hosted form. Messages the forms show are
 * collected in UiRun.Messages and asserted after the run. Call, Type, CellClick, Pick and
 * PickCertificate are the shared helpers, and some tests end by reading the server's store file to
 * check what was filed.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.TaxProfessionService.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Pelbevio.eTax.Tests.Remote;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.TaxManagement
{
    /// <summary>
    /// The 涉税办理 / 信息查询 views that host their forms, driven from the shell against the stand-in bureau:
    /// 信息查询 is opened first (its tree sets the matter parameters the 涉税办理 forms send), then the 涉税办理 node.
    /// </summary>
    public class TaxManagementViewsTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly TaxBureauServer bureau = new TaxBureauServer();

        public TaxManagementViewsTests()
        {
            // FxLrrDm is what a filed request carries as lrrDm, as the cross-region cancellation
            // test asserts.
            Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", ZGSWJG = "12301000000", FxDjxh = "10112301000000000001",
                G3_djxh = "10112301000000000001", G3_gdslxDm = 1, G3_zgswjDm = "12301000000", FxNsrztDm = "03", kqccsztdjbz = "N", CIsDefault = 1,
                FxLrrDm = "12301020101"
            });
        }

        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            bureau.Dispose();
            db.Dispose();
        }

        /// <summary>Calls the instance method of that name, declared by the target's class or one it derives from.</summary>
        private static object Call(object target, string name, params object[] args)
        {
            // Walks from the runtime type up through its base types. DeclaredOnly makes each step
            // look at that class alone, which is how private handlers declared on a base form are
            // reached, since GetMethod does not return a base class's private methods.
            for (Type t = target.GetType(); ; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                // The most derived declaration wins; Invoke returns the method's result, or null
                // for a void handler.
                if (m != null) return m.Invoke(target, args);
            }
        }

        private static void Type(FpSpread spread, int row, int column, string text)
        {
            // Activates the cell and edits it through the spread's editor, as typing would;
            // StartCellEditing must succeed or the test fails here.
            spread.ActiveSheet.SetActiveCell(row, column);
            Assert.True(spread.StartCellEditing(null, true));
            spread.EditingControl.Text = text;
            // StopCellEditing commits the editor's text into the cell.
            spread.StopCellEditing();
        }

        /// <summary>The event of a left click on this cell.</summary>
        private static CellClickEventArgs CellClick(int row, int column)
        {
            // The constructor is not public, so Activator calls it with NonPublic; the arguments
            // are the view (null), row, column, two zero coordinates, the left button and two
            // false flags.
            return (CellClickEventArgs)Activator.CreateInstance(typeof(CellClickEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { null, row, column, 0, 0, MouseButtons.Left, false, false }, null);
        }

        /// <summary>A cell as a picker fills it: its text and its code.</summary>
        private static void Pick(SheetView sheet, int row, int column, string text, string code)
        {
            // Text and code are set on the cell directly, without opening any picker form.
            sheet.Cells[row, column].Value = text;
            sheet.Cells[row, column].Tag = code;
        }

        /// <summary>Picks the certificate whose number has this text in a certificate picker (StartupDialog2) and confirms.</summary>
        private static void PickCertificate(Form f, string number)
        {
            ComboBox certificates = ModuleShell.All(f).OfType<ComboBox>().First(c => c.Name == "comboBox1");
            // FindIndex gives -1 when no item contains the number, which leaves nothing selected.
            certificates.SelectedIndex = certificates.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains(number));
            // tsbJC_Click is queued with BeginInvoke so it runs from the message loop after the
            // hook returns, not inside it.
            f.BeginInvoke(new Action(() => Call(f, "tsbJC_Click", f, EventArgs.Empty)));
        }

        /// <summary>Opens 信息查询 (the matter parameters), then the 涉税办理 node; returns the view shown.</summary>
        private static Control OpenMatter(ModuleShell shell, string command)
        {
            // Only the effect of opening 信息查询 is needed; its view is not used.
            shell.ClickToolbar("信息查询");
            return shell.ClickNode(shell.ClickToolbar("涉税办理"), command);
        }

        [Fact]
        public void ExtensionReportPicksACertificateRefusesAnEmptyEndDateAndFilesTheExtension()
        {
            UiRun ui = new UiRun();
            ui.OnOtherForm = f =>
            {
                // The delay setup takes the first certificate offered, and the upload form that
                // follows is submitted.
                if (f is CrossRegionDelayInitForm)
                {
                    ComboBox certificates = ModuleShell.All(f).OfType<ComboBox>().First(c => c.Name == "comboBox1");
                    certificates.SelectedIndex = 0;
                    f.BeginInvoke(new Action(() => Call(f, "tsbJC_Click", f, EventArgs.Empty)));
                }
                else if (f is DetailUploadForm)
                {
                    f.BeginInvoke(new Action(() => Call(f, "btnSubmit_Click", f, EventArgs.Empty)));
                }
            };
            string view = null, certificate = null, goods = null;
            ModuleShell.Run(ui, shell =>
            {
                Control v = OpenMatter(shell, "TM_TaxCrossregionaldelay");
                view = v.GetType().Name;
                ExtensionReportForm form = ModuleShell.Hosted<ExtensionReportForm>(v);
                FpSpread spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
                // Cells filled from the chosen certificate: its number at [3,1] and the goods at
                // [7,0].
                certificate = spread.ActiveSheet.Cells[3, 1].Text;
                goods = spread.ActiveSheet.Cells[7, 0].Text;
                // The first save runs with the end date at [7,5] still empty and is refused; the
                // date is then typed and the second save files the extension.
                Call(form, "tsbSave_Click", form, EventArgs.Empty);
                Type(spread, 7, 5, "2027-07-31");
                Call(form, "tsbSave_Click", form, EventArgs.Empty);
            });
            Assert.Equal("SX_KQYYQBGView", view);
            Assert.Equal("黑国税跨报〔2026〕1号", certificate);
            Assert.Equal("钢结构安装", goods);
            Assert.Contains(ui.Messages, m => m.Contains("最新有效期限止不能为空"));
            Assert.Contains(ui.Messages, m => m.Contains("跨区域涉税事项延期报告已提交"));
        }
            [Fact]
        public void ProgressQueryShowsItsFormAndAsksTheBureau()
        {
            UiRun ui = new UiRun();
            string view = null;
            ModuleShell.Run(ui, shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("信息查询"), "TM_ProgressQueryCmd");
                view = v.GetType().Name;
                frmSX_JDCX form = ModuleShell.Hosted<frmSX_JDCX>(v);
                // No filing precedes this query in this test, and the asserted message is the
                // form's answer to an empty result.
                Call(form, "toolStripButton1_Click", form, EventArgs.Empty);
            });
            Assert.Equal("SX_JDCXView", view);
            Assert.Contains(ui.Messages, m => m.Contains("没有查询到相应结果"));
        }

        [Fact]
        public void CorrectionOrderQueryShowsTheOrder()
        {
            string view = null, order = null;
            ModuleShell.Run(new UiRun(), shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("信息查询"), "TM_CX_ZLXQGZCmd");
                view = v.GetType().Name;
                CorrectionOrderQueryForm form = ModuleShell.Hosted<CorrectionOrderQueryForm>(v);
                // Runs the query; row 2, column 10 of the result holds the order text.
                Call(form, "toolStripButton1_Click", form, EventArgs.Empty);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                order = sheet.Cells[2, 10].Text;
            });
            Assert.Equal("SX_ZLXQGZCXView", view);
            Assert.Contains("限你单位", order);
        }

        [Fact]
        public void CrossRegionRegistrationPicksACertificateAndRefusesAnEmptyTaxOffice()
        {
            UiRun ui = new UiRun();
            // An exact type test, so forms derived from StartupDialog2 are not matched; the
            // certificate whose text contains 2026 is chosen.
            ui.OnOtherForm = f => { if (f.GetType() == typeof(StartupDialog2)) PickCertificate(f, "2026"); };
            string view = null, certificate = null;
            ModuleShell.Run(ui, shell =>
            {
                Control v = OpenMatter(shell, "TM_TaxCrossRegionalInspection");
                view = v.GetType().Name;
                OutOfRegionRegistrationForm form = ModuleShell.Hosted<OutOfRegionRegistrationForm>(v);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                certificate = sheet.Cells[2, 4].Text;
                // Clearing [19,1] before saving makes the save stop with a 不能为空 message.
                sheet.Cells[19, 1].Text = "";
                Call(form, "tsbSave_Click", form, EventArgs.Empty);
            });
            Assert.Equal("SX_KQYBYDJView", view);
            Assert.Equal("黑国税跨报〔2026〕1号", certificate);
            Assert.Contains(ui.Messages, m => m.Contains("不能为空"));
        }

        [Fact]
        public void CrossRegionCancellationOfARegisteredCertificateRefusesAnEmptyLevyItemAndFilesTheCancellation()
        {
            UiRun ui = new UiRun();
            ui.OnOtherForm = f =>
            {
                // The same certificate is picked when registering and when cancelling; the
                // confirm, receipt and detail forms are answered in turn, and the list picker is
                // confirmed with OK.
                if (f is CrossRegionCancelInitForm || f.GetType() == typeof(StartupDialog2)) PickCertificate(f, "2026");
                else if (f is frmSX_KQYBYDJ_MX) f.BeginInvoke(new Action(() => Call(f, "button1_Click", f, EventArgs.Empty)));
                else if (f is frmSX_Public_HZ) f.BeginInvoke(new Action(f.Close));
                else if (f is CrossRegionDetailForm) f.BeginInvoke(new Action(() => Call(f, "btnSubmit_Click", f, EventArgs.Empty)));
                else if (f is Pelbevio.eTax.TaxManagement.ClassLib.frmTS_SX_ComLst) f.BeginInvoke(new Action(() => Call(f, "btnOK_Click", f, EventArgs.Empty)));
            };
            string goods = null;
            ModuleShell.Run(ui, shell =>
            {
                // the certificate is registered at the place of business first (报验登记)
                OutOfRegionRegistrationForm registration = ModuleShell.Hosted<OutOfRegionRegistrationForm>(OpenMatter(shell, "TM_TaxCrossRegionalInspection"));
                // The filer's name and phone at row 19 are filled so this save goes through,
                // leaving a registered certificate for the cancellation.
                SheetView filer = ModuleShell.Field<FpSpread>(registration, "fpSpread1").ActiveSheet;
                filer.Cells[19, 1].Text = "李四";
                filer.Cells[19, 4].Text = "13800000000";
                Call(registration, "tsbSave_Click", registration, EventArgs.Empty);
                Control v = OpenMatter(shell, "TM_TaxCancellationCmd");
                AttachmentUploadForm form = ModuleShell.Hosted<AttachmentUploadForm>(v);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                goods = sheet.Cells[4, 1].Text;
                // A first check with no line filled yet.
                Call(form, "tsbJC_Click", form, EventArgs.Empty);
                // The click on [4,2] goes through the form's own cell-click handler, as a mouse
                // click would.
                Call(form, "fpSpread1_CellClick", form, CellClick(4, 2));
                sheet.Cells[4, 3].Value = "3%";
                sheet.Cells[4, 4].Text = "15000";
                sheet.Cells[4, 5].Text = "500000";
                sheet.Cells[4, 9].Text = "0";
                // Row 6 is the payment line: voucher type, numbers, tax, item and amount, with
                // codes placed in Tag by Pick.
                Pick(sheet, 6, 1, "税收缴款书", "000001");
                sheet.Cells[6, 2].Value = "";
                sheet.Cells[6, 3].Text = "32301260000000001";
                sheet.Cells[6, 4].Text = "32301260000000001";
                Pick(sheet, 6, 5, "增值税", "10101");
                Pick(sheet, 6, 6, "建筑服务", "101017702");
                sheet.Cells[6, 8].Text = "15000";
                // The last row takes the reason, after which the second check files the
                // cancellation.
                sheet.Cells[sheet.RowCount - 1, 1].Text = "项目完工";
                Call(form, "tsbJC_Click", form, EventArgs.Empty);
            });
            Assert.Equal("钢结构安装", goods);
            Assert.Contains(ui.Messages, m => m.Contains("征收项目不能为空"));
            Assert.Contains(ui.Messages, m => m.Contains("跨区域涉税事项报验注销已提交"));
            System.Xml.XmlDocument store = new System.Xml.XmlDocument();
            store.Load(System.IO.Path.Combine((string)typeof(TaxBureauServer).GetField("folder", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bureau), "TaxBureau.store.xml"));
            System.Xml.XmlDocument filed = new System.Xml.XmlDocument();
            // The wcjyhx submission's Request text is itself XML, so it is loaded into a second
            // document.
            filed.LoadXml(store.SelectSingleNode("//Submission[@Kind='wcjyhx']/Request").InnerText);
            // lrrDm must equal the FxLrrDm seeded in the constructor, while lrrq must be present
            // but empty.
            Assert.Equal("12301020101", filed.SelectSingleNode("//wcjyzmhxjnskxxGridlb/lrrDm").InnerText);
            Assert.Equal("", filed.SelectSingleNode("//wcjyzmhxjnskxxGridlb/lrrq").InnerText);
        }

        [Fact]
        public void OutboundCertificateCancellationRefusesAnEmptyRateAndFilesTheCancellationWhoseReceiptShowsTheGoodsAndProgressListsIt()
        {
            UiRun ui = new UiRun();
            string receiptGoods = null, voucher = null;
            string[] listed = null;
            ui.OnOtherForm = f =>
            {
                // The certificate text must contain 2017; the confirm form, list picker and
                // receipt follow, and the receipt's goods cell [4,1] is read before it closes.
                if (f is OutOfAreaInitForm) PickCertificate(f, "2017");
                else if (f is OutboundBusinessConfirmForm) f.BeginInvoke(new Action(() => Call(f, "button1_Click", f, EventArgs.Empty)));
                else if (f is Pelbevio.eTax.TaxManagement.ClassLib.frmTS_SX_ComLst) f.BeginInvoke(new Action(() => Call(f, "btnOK_Click", f, EventArgs.Empty)));
                else if (f is frmSX_Public_HZ) f.BeginInvoke(new Action(() => { receiptGoods = ModuleShell.Field<FpSpread>(f, "fpSpread1").ActiveSheet.Cells[4, 1].Text; f.Close(); }));
            };
            string goods = null;
            bool onStrip = false;
            ModuleShell.Run(ui, shell =>
            {
                Control v = OpenMatter(shell, "TM_TaxBusinessCancelCmd");
                AttachmentUploadForm2 form = ModuleShell.Hosted<AttachmentUploadForm2>(v);
                // Owner is set once the button is placed on a ToolStrip, so this checks that 保存
                // sits on the form's strip.
                onStrip = ModuleShell.Field<ToolStripButton>(form, "tsbSave").Owner != null;
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                goods = sheet.Cells[4, 1].Text;
                // A check before the lines are filled.
                Call(form, "tsbJC_Click", form, EventArgs.Empty);
                sheet.Cells[4, 2].Value = "3%";
                sheet.Cells[4, 3].Text = "2400";
                sheet.Cells[4, 4].Text = "80000";
                sheet.Cells[4, 5].Text = "80000";
                sheet.Cells[4, 6].Text = "0";
                sheet.Cells[4, 8].Text = "0";
                // The cell click on [6,1] fills the voucher type through the list picker, read
                // back as voucher.
                Call(form, "fpSpread1_CellClick", form, CellClick(6, 1));
                voucher = sheet.Cells[6, 1].Text;
                sheet.Cells[6, 3].Text = "32301170000000015";
                sheet.Cells[6, 4].Text = "32301170000000015";
                Pick(sheet, 6, 5, "增值税", "10101");
                Pick(sheet, 6, 6, "商业（13%）", "101014001");
                sheet.Cells[6, 8].Text = "2400";
                sheet.Cells[sheet.RowCount - 1, 1].Text = "经营活动结束";
                Call(form, "tsbJC_Click", form, EventArgs.Empty);
                // The progress query runs in the same shell after the filing, so its list can
                // include this cancellation.
                frmSX_JDCX progress = ModuleShell.Hosted<frmSX_JDCX>(shell.ClickNode(shell.ClickToolbar("信息查询"), "TM_ProgressQueryCmd"));
                Call(progress, "toolStripButton1_Click", progress, EventArgs.Empty);
                listed = ModuleShell.Field<DataGridView>(progress, "dgvBXX").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sxxl"].Value + "/" + r.Cells["blxx"].Value).ToArray();
            });
            Assert.Equal("税收缴款书（银行经收专用）", voucher);
            Assert.Contains("外出经营活动税收管理证明缴销/等待预审", listed);
            Assert.Equal("办公设备销售", goods);
            Assert.True(onStrip);
            Assert.Contains(ui.Messages, m => m.Contains("不能为空"));
            Assert.Equal("办公设备销售", receiptGoods);
        }

        [Fact]
        public void OverseasPaymentFilingRefusesAnEmptyAddressAndFilesTheContract()
        {
            UiRun ui = new UiRun();
            string payer = null;
            ModuleShell.Run(ui, shell =>
            {
                Control v = OpenMatter(shell, "TM_TaxExternal_payment");
                frmSX_DWZFBA form = ModuleShell.Hosted<frmSX_DWZFBA>(v);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                payer = sheet.Cells[3, 7].Text;
                // The first save runs with the address at [4,2] empty and is refused; the address
                // and the other required cells are then filled and saved again.
                sheet.Cells[4, 2].Text = "";
                Call(form, "tsbSave_Click", form, EventArgs.Empty);
                sheet.Cells[4, 2].Text = "哈尔滨市道里区示例路1号";
                // Picked cells carry a code in Tag beside the shown text.
                Pick(sheet, 4, 7, "中国工商银行", "102");
                Pick(sheet, 5, 2, "道里区", "230102");
                Pick(sheet, 5, 7, "中国工商银行示例市示例路支行", "102261000101");
                sheet.Cells[6, 2].Text = "6200000000000000";
                sheet.Cells[6, 7].Text = "张三";
                sheet.Cells[7, 2].Text = "13800000000";
                sheet.Cells[9, 2].Value = "非居民企业";
                sheet.Cells[10, 2].Text = "Example Ltd.";
                Pick(sheet, 13, 2, "美国", "840");
                sheet.Cells[15, 7].Text = "HT-2026-099";
                sheet.Cells[16, 2].Text = "软件许可合同";
                sheet.Cells[16, 7].Text = "2026-01-01";
                sheet.Cells[17, 2].Text = "2026-12-31";
                Pick(sheet, 20, 1, "美元", "840");
                sheet.Cells[20, 2].Text = "10000";
                sheet.Cells[20, 4].Text = "0";
                Pick(sheet, 20, 5, "美元", "840");
                sheet.Cells[20, 6].Text = "10000";
                Pick(sheet, 20, 7, "美元", "840");
                sheet.Cells[20, 8].Text = "2026-12-15";
                Call(form, "tsbSave_Click", form, EventArgs.Empty);
            });
            Assert.Equal(TaxBureauServer.Nsrsbh, payer);
            Assert.Contains(ui.Messages, m => m.Contains("地址或住址为必填项"));
            Assert.Contains(ui.Messages, m => m.Contains("数据保存成功"));
        }

        [Fact]
        public void TripartiteAgreementRefusesAnEmptyNewRowAndRegistersTheAgreementTheTaxSettingsList()
        {
            UiRun ui = new UiRun();
            System.Collections.Generic.List<string> listed = null;
            ui.OnOtherForm = f =>
            {
                if (f is frmSX_WQSFXY_CKZHXX)
                {
                    // The account picker gets its first list item selected and its 确定 button
                    // clicked, both queued on the message loop.
                    f.BeginInvoke(new Action(() =>
                    {
                        ModuleShell.All(f).OfType<ListView>().First().Items[0].Selected = true;
                        ModuleShell.All(f).OfType<Button>().First(b => b.Text == "确定").PerformClick();
                    }));
                }
            };
            ModuleShell.Run(ui, shell =>
            {
                Control v = OpenMatter(shell, "TM_TaxThreepartyagreement");
                TripartiteAgreementForm form = ModuleShell.Hosted<TripartiteAgreementForm>(v);
                FpSpread spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
                SheetView sheet = spread.ActiveSheet;
                // A line is added with the last row active; the new row is then the last row of
                // the sheet.
                sheet.SetActiveCell(sheet.RowCount - 1, 0);
                Call(form, "tsb_Addline_Click", form, EventArgs.Empty);
                int row = sheet.RowCount - 1;
                sheet.SetActiveCell(row, 0);
                // Saved while the new row is empty, giving the refusal that names the row.
                Call(form, "tsbSave_Click", form, EventArgs.Empty);
                // The agreement number is typed through the editor, clicking column 7 brings up
                // the account picker answered by the hook, and column 6 gets a region by Pick.
                Type(spread, row, 3, "23010012026000077");
                Call(form, "fpSpread1_CellClick", spread, CellClick(row, 7));
                Pick(sheet, row, 6, "道里区", "230102");
                sheet.SetActiveCell(row, 0);
                Call(form, "tsbSave_Click", form, EventArgs.Empty);
                // The settings form is opened directly and refreshed with UpdateFKXXALL; its
                // grid's DataSource list must then hold the new agreement number.
                using (Pelbevio.eTax.TaxService.Forms.frmTS_SB_SFXY settings = new Pelbevio.eTax.TaxService.Forms.frmTS_SB_SFXY())
                {
                    settings.Show();
                    settings.UpdateFKXXALL();
                    // Controls.Find with true searches nested controls, and Single throws unless
                    // exactly one dgvBXX is found.
                    DataGridView grid = settings.Controls.Find("dgvBXX", true).OfType<DataGridView>().Single();
                    listed = ((System.Collections.Generic.List<Pelbevio.eTax.TaxService.Model.TS_SB_SFXY>)grid.DataSource).Select(a => a.sfxyh).ToList();
                }
            });
            Assert.Contains(ui.Messages, m => m.Contains("行") && m.Contains("为空"));
            Assert.Contains(ui.Messages, m => m.Contains("保存成功"));
            Assert.Contains("23010012026000077", listed);
        }

        [Fact]
        public void ReliefFilingRunsItsSetupRefusesAnEmptyHandlerAndFilesTwoLines()
        {
            UiRun ui = new UiRun();
            string receipt = null;
            int picks = 0;
            ui.OnOtherForm = f =>
            {
                if (f is TaxReliefFilingInitForm)
                {
                    // The setup picks the levy item whose text contains :10101 and the first item
                    // of comboBox3, then confirms.
                    ComboBox levy = ModuleShell.All(f).OfType<ComboBox>().First(c => c.Name == "comboBox1");
                    levy.SelectedIndex = levy.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains(":10101"));
                    ComboBox item = ModuleShell.All(f).OfType<ComboBox>().First(c => c.Name == "comboBox3");
                    item.SelectedIndex = 0;
                    f.BeginInvoke(new Action(() => Call(f, "tsbJC_Click", f, EventArgs.Empty)));
                }
                else if (f is Pelbevio.eTax.TaxManagement.ClassLib.frmTS_SX_ComLst_JMBA)
                {
                    // each line picks its own 减免性质 from those the setup downloaded
                    ModuleShell.All(f).OfType<ListView>().First().Items[picks++].Selected = true;
                    // picks has already moved on, so the first line's picker takes item 0 and the
                    // second line's takes item 1.
                    f.BeginInvoke(new Action(() => Call(f, "btnOK_Click", f, EventArgs.Empty)));
                }
                else if (f is frmSX_JMSBN_MX) f.BeginInvoke(new Action(() => Call(f, "button1_Click", f, EventArgs.Empty)));
                else if (f is frmSX_Public_HZ)
                    f.BeginInvoke(new Action(() =>
                    {
                        // Reads columns 4 to 7 of row 7 on the receipt, joined with "|".
                        receipt = string.Join("|", Enumerable.Range(4, 4).Select(c => ModuleShell.Field<FpSpread>(f, "fpSpread1").ActiveSheet.Cells[7, c].Text));
                        f.Close();
                    }));
            };
            string second = null;
            ModuleShell.Run(ui, shell =>
            {
                Control v = OpenMatter(shell, "TM_TaxreliefsCmd");
                ExemptionDeclarationForm form = ModuleShell.Hosted<ExemptionDeclarationForm>(v);
                FpSpread spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
                SheetView sheet = spread.ActiveSheet;
                // A check before any line is filled, while the handler cell is still empty.
                Call(form, "tsbJC_Click", form, EventArgs.Empty);
                for (int row = 6; row <= 7; row++)
                {
                    // Before the second line is filled, row 6 is made active and tsbExport_Click
                    // is called; row 7 is then filled and read as the second line.
                    if (row == 7)
                    {
                        sheet.SetActiveCell(6, 0);
                        Call(form, "tsbExport_Click", form, EventArgs.Empty);
                    }
                    sheet.Cells[row, 2].Text = "2026-01-01";
                    sheet.Cells[row, 3].Text = "2026-12-31";
                    Pick(sheet, row, 4, "商业（13%）", "101014001");
                    // Clicking column 5 raises the relief picker answered by the hook, which fills
                    // columns 5 onward, as the read of row 7 shows.
                    Call(form, "fpSpread1_CellClick", spread, CellClick(row, 5));
                }
                second = string.Join("|", Enumerable.Range(0, 12).Select(c => sheet.Cells[7, c].Text));
                // The handler cell, three rows from the end at column 12, is filled only now, so
                // the earlier check met it empty.
                sheet.Cells[sheet.RowCount - 3, 12].Text = "李四";
                Call(form, "tsbJC_Click", form, EventArgs.Empty);
            });
            Assert.Contains(ui.Messages, m => m.Contains("经办人不能为空"));
            Assert.Equal("增值税减免税备案|增值税|2026-01-01|2026-12-31|商业（13%）|《财政部 国家税务总局关于暂免征收部分小微企业增值税和营业税的通知》 财税〔2013〕52号|"
                + "促进小微企业发展|免征增值税和营业税政策|免征|免征|免征|直接减免", second);
            // The messages are joined into the failure text to show why no receipt appeared.
            Assert.True(receipt != null, string.Join(" | ", ui.Messages));
            Assert.Equal("商业（13%）|《财政部 国家税务总局关于暂免征收部分小微企业增值税和营业税的通知》 财税〔2013〕52号|促进小微企业发展|免征增值税和营业税政策", receipt);
            string store = System.IO.File.ReadAllText(System.IO.Path.Combine((string)typeof(TaxBureauServer)
                .GetField("folder", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bureau), "TaxBureau.store.xml"));
            // Both codes must be found in the bureau's store text after the filing.
            Assert.Contains("0001129999", store);
            Assert.Contains("0001045301", store);
        }

        [Fact]
        public void LateDeductionSheetSumsItsVoucherRows()
        {
            string nsrsbh = null;
            object subtotal = null, total = null;
            ModuleShell.Run(new UiRun(), shell =>
            {
                Control v = OpenMatter(shell, "TM_TaxWAQSBDKZZSCmd");
                TaxAttachmentForm form = ModuleShell.Hosted<TaxAttachmentForm>(v);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                nsrsbh = sheet.Cells[2, 1].Text;
                // 130 is written to row 11, column 6. The cell-click handler, called with null
                // arguments, recomputes the sums, so the subtotal at row 12 and the total at row
                // 13 both come to 130.
                sheet.Cells[11, 6].Value = 130D;
                Call(form, "fpSpread1_CellClick", form, null);
                subtotal = sheet.Cells[12, 6].Value;
                total = sheet.Cells[13, 6].Value;
            });
            Assert.Equal(TaxBureauServer.Nsrsbh, nsrsbh);
            Assert.Equal(130D, Convert.ToDouble(subtotal));
            Assert.Equal(130D, Convert.ToDouble(total));
        }

        [Fact]
        public void ProfessionalFirmSheetIsFilledCheckedAndFiled()
        {
            UiRun ui = new UiRun();
            ModuleShell.Run(ui, shell =>
            {
                Control v = OpenMatter(shell, "TM_SSZYFWJGGLCmd");
                frmTPS_InsPersonInfoGather form = ModuleShell.Hosted<frmTPS_InsPersonInfoGather>(v);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                // The first save runs with [8,5] emptied and is refused; the required cells are
                // then set and the second save files the sheet.
                sheet.Cells[8, 5].Text = "";
                Call(form, "tsbSave_Click", form, EventArgs.Empty);
                sheet.Cells[4, 5].Value = "N";
                sheet.Cells[6, 1].Value = "税务师事务所";
                sheet.Cells[6, 3].Value = "有限责任";
                sheet.Cells[7, 5].Value = "正常";
                sheet.Cells[8, 5].Text = "李四";
                Call(form, "tsbSave_Click", form, EventArgs.Empty);
            });
            Assert.Contains(ui.Messages, m => m.Contains("是否设立党组织不能为空"));
            Assert.Contains(ui.Messages, m => m.Contains("提交成功"));
        }

        [Fact]
        public void InvoiceIssuingRefusesATaxpayerWithoutItsVatRegistrationAndFilesTheApplicationItSaves()
        {
            UiRun ui = new UiRun();
            ui.OnOtherForm = f =>
            {
                // The hook handles only the invoice edit form. It fills a goods line and saves
                // without a buyer, which is refused. It then sets the buyer's name and number and
                // saves again.
                if (!(f is Pelbevio.eTax.Fpyy.Forms.frmFP_MakeOutInvoiceEdit)) return;
                f.BeginInvoke(new Action(() =>
                {
                    SheetView goods = ModuleShell.Field<FpSpread>(f, "fpSpread1").ActiveSheet;
                    goods.Cells[0, 0].Text = "软件服务";
                    goods.Cells[0, 5].Text = "1000";
                    goods.Cells[0, 6].Text = "3%";
                    goods.Cells[0, 7].Text = "30";
                    Call(f, "tsbSave_Click", f, EventArgs.Empty);
                    ModuleShell.Field<TextBox>(f, "txtGhfmc").Text = "示例建设有限公司";
                    ModuleShell.Field<TextBox>(f, "txtGhfsbh").Text = "912301000000000002";
                    Call(f, "tsbSave_Click", f, EventArgs.Empty);
                }));
            };
            string listed = null, state = null;
            ModuleShell.Run(ui, shell =>
            {
                Control v = OpenMatter(shell, "TM_TaxVATinvoice");
                Pelbevio.eTax.Fpyy.Forms.frmFP_MakeOutInvoice form = ModuleShell.Hosted<Pelbevio.eTax.Fpyy.Forms.frmFP_MakeOutInvoice>(v);
                FpSpread spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
                // The toolbar handlers are called in turn on the hosted form; after state index 2
                // is selected and the query runs, row 0 shows the buyer in column 1 and the state
                // in column 7.
                Call(form, "toolStripButton1_Click", form, EventArgs.Empty);
                Call(form, "fpSpread1_CellClick", spread, CellClick(0, 0));
                Call(form, "toolStripButton4_Click", form, EventArgs.Empty);
                ModuleShell.Field<ComboBox>(form, "cmbState").SelectedIndex = 2;
                Call(form, "toolStripButton5_Click", form, EventArgs.Empty);
                listed = spread.ActiveSheet.Cells[0, 1].Text;
                state = spread.ActiveSheet.Cells[0, 7].Text;
            });
            Assert.Contains(ui.Messages, m => m.Contains("没有增值税税费种认定"));
            Assert.Contains(ui.Messages, m => m.Contains("购货方名称不能为空"));
            Assert.Contains(ui.Messages, m => m.Contains("提交成功"));
            Assert.Equal("示例建设有限公司", listed);
            Assert.Equal("已提交", state);
        }
    }
}
