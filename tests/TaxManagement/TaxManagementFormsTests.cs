/*
 * Opens TaxManagement report forms from the 涉税办理 tree in a shell run and cancels the setup dialog
 * each one raises. It then checks that the form still opens with its sheets and taxpayer cells,
 * and with saving switched off. Open does the shared work: its hook cancels dialogs of the given
 * type and records their names. The run body collects the hosted form's sheet names, chosen cell
 * texts and save button state into an Opened record. Two tests drive a form by hand, and the last
 * checks a form's layout without a shell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.TaxManagement
{
    /// <summary>
    /// The TaxManagement forms that the 涉税办理 tree opens in its views: each opens its layouts, asks for its setup first (a
    /// setup dialog, or the taxpayer's status) and, when that is not given, stays open with saving switched off.
    /// </summary>
    public class TaxManagementFormsTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();

        public TaxManagementFormsTests()
        {
            // The row sets no FxNsrztDm; its number and name are what the tests read back from the
            // sheets.
            Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp { NSRSBH = "91230100000000003X", NSRMC = "涉税办理测试企业", ZGSWJG = "12301000000", FxDjxh = "10112301000000000003", CIsDefault = 1 });
        }

        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            db.Dispose();
        }

        /// <summary>
        /// Holds what Open observes; when no form of the expected type is hosted, Form stays null
        /// and only View, Dialogs and Messages are filled.
        /// </summary>
        private class Opened
        {
            public string View;
            public Form Form;
            public readonly List<string> Dialogs = new List<string>();
            public readonly List<string> SheetNames = new List<string>();
            public string[] Texts;
            public bool SaveEnabled;
            public List<string> Messages;
        }

        /// <summary>Opens the tree node's view; setup dialogs of the given type are cancelled. SheetNames are sorted.</summary>
        private static Opened Open<TForm, TDialog>(string command, string save, params int[][] cells) where TForm : Form where TDialog : Form
        {
            Opened opened = new Opened();
            UiRun ui = new UiRun();
            ui.OnOtherForm = f =>
            {
                // Matched by type but recorded by the form's Name, which can differ from TDialog:
                // the cross-region test cancels a frmSX_KQYSXBG_CSH and records frmSX_DWZFBA_XZQH.
                if (f is TDialog)
                {
                    opened.Dialogs.Add(f.Name);
                    // Setting DialogResult on a modal dialog closes it with Cancel, as if the
                    // setup had been cancelled by hand.
                    f.DialogResult = DialogResult.Cancel;
                }
            };
            ModuleShell.Run(ui, shell =>
            {
                Control view = shell.ClickNode(shell.ClickToolbar("涉税办理"), command);
                opened.View = view.GetType().Name;
                TForm form = ModuleShell.Hosted<TForm>(view);
                opened.Form = form;
                if (form != null)
                {
                    // Names come from every FpSpread in the form and are sorted ordinally so
                    // control order does not matter; the tests sort their expected names the same
                    // way.
                    opened.SheetNames.AddRange(ModuleShell.All(form).OfType<FpSpread>().Select(s => s.ActiveSheet.SheetName).OrderBy(n => n, StringComparer.Ordinal));
                    SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                    // Each cells entry is a {row, column} pair on fpSpread1; {1, 1} reads row 1,
                    // column 1.
                    opened.Texts = cells.Select(c => sheet.Cells[c[0], c[1]].Text).ToArray();
                    opened.SaveEnabled = ModuleShell.Field<ToolStripButton>(form, save).Enabled;
                }
            });
            // Messages is taken after the run ends, so it holds everything shown while the form
            // opened.
            opened.Messages = ui.Messages;
            return opened;
        }

        [Fact]
        public void MergeReportNodeOpensTheReportWhichStaysReadOnlyWhenItsSetupIsCancelled()
        {
            Opened o = Open<frmSX_NSRHBFL, frmSX_NSRHBFL_CSH>("TM_TaxMergeReportCmd", "tsbSave", new[] { 1, 1 });
            Assert.Equal("SX_NSRHBFLView", o.View);
            Assert.NotNull(o.Form);
            Assert.Equal(new[] { "frmSX_NSRHBFL_CSH" }, o.Dialogs);
            Assert.Equal(new[] { "合并分立情况报告", "附列资料" }.OrderBy(n => n, StringComparer.Ordinal), o.SheetNames);
            Assert.Equal(new[] { "" }, o.Texts);
            Assert.False(o.SaveEnabled);
        }

        [Fact]
        public void CrossRegionReportNodeOpensTheReportWhichStaysReadOnlyWithoutADestination()
        {
            Opened o = Open<frmSX_KQYSXBG, frmSX_KQYSXBG_CSH>("TM_TaxCrossregionalCmd", "tsbSave", new[] { 1, 1 });
            Assert.Equal("SX_KQYView", o.View);
            Assert.NotNull(o.Form);
            Assert.Equal(new[] { "frmSX_DWZFBA_XZQH" }, o.Dialogs);
            Assert.Equal(new[] { "跨区域涉税事项报告", "附列资料" }.OrderBy(n => n, StringComparer.Ordinal), o.SheetNames);
            Assert.Equal(new[] { "" }, o.Texts);
            Assert.False(o.SaveEnabled);
            Assert.False(ModuleShell.Field<ToolStripButton>(o.Form, "tsbAddLine").Enabled);
        }

        [Fact]
        public void OutboundBusinessNodeOpensTheApplicationWhichStaysReadOnlyWithoutADestination()
        {
            Opened o = Open<OutOfTownTaxCertApplicationForm, frmSX_KQYSXBG_CSH>("TM_TaxForBusinessCmd", "tsbSave", new[] { 1, 1 });
            Assert.Equal("SX_WCJYSQView", o.View);
            Assert.NotNull(o.Form);
            Assert.Equal(new[] { "frmSX_DWZFBA_XZQH" }, o.Dialogs);
            Assert.Equal(new[] { "外出经营活动税收管理证明申请", "附列资料" }.OrderBy(n => n, StringComparer.Ordinal), o.SheetNames);
            Assert.Equal(new[] { "" }, o.Texts);
            Assert.False(o.SaveEnabled);
            Assert.False(ModuleShell.Field<ToolStripButton>(o.Form, "tsbDeleteLine").Enabled);
        }

        [Fact]
        public void AccountingRecordNodeOpensTheReportWithTheTaxpayerAndNoPeriodWhenThePeriodIsCancelled()
        {
            // Three cells of column 2: the number, the name, and the period, which stays empty
            // once the period dialog is cancelled.
            Opened o = Open<AccountingDataForm, StartupDialog>("TM_FinancialrecordCmd", "tsbSave", new[] { 1, 2 }, new[] { 2, 2 }, new[] { 3, 2 });
            Assert.Equal("AccountingRecordView", o.View);
            Assert.NotNull(o.Form);
            Assert.Equal(new[] { "frmSX_CWKJZDBA_CSH" }, o.Dialogs);
            Assert.Equal(new[] { "财务会计制度备案", "附列资料" }.OrderBy(n => n, StringComparer.Ordinal), o.SheetNames);
            Assert.Equal(new[] { "91230100000000003X", "涉税办理测试企业", "" }, o.Texts);
            Assert.False(o.SaveEnabled);
            Assert.False(ModuleShell.Field<ToolStripButton>(o.Form, "Addline").Enabled);
        }

        [Fact]
        public void ChangeRegistrationNodeOpensTheFormWhichRefusesATaxpayerNotInNormalStatus()
        {
            // No dialog is checked here; the form instead shows the status message asserted below
            // and keeps saving off.
            Opened o = Open<PendingTaxItemForm, frmSX_BGDJ_mx>("TM_TaxChangeCmd", "tsbSave", new[] { 0, 0 }, new[] { 1, 1 });
            Assert.Equal("SX_BGDJView", o.View);
            Assert.NotNull(o.Form);
            Assert.Equal(new[] { "变更税务登记" }, o.SheetNames);
            Assert.Equal(new[] { "变更税务登记", "91230100000000003X" }, o.Texts);
            Assert.Contains(o.Messages, m => m.Contains("纳税人状态不为“正常”、“停业”"));
            Assert.False(o.SaveEnabled);
        }
    
        [Fact]
        public void SimplifiedCancellationNodeOpensTheApplicationAndStopsTheCheckWithoutTheLocalRegistration()
        {
            UiRun ui = new UiRun();
            string view = null;
            string[] texts = null;
            string sheetName = null;
            // check starts true, so Assert.False below proves the button was read and found
            // disabled.
            bool check = true, save = false;
            ModuleShell.Run(ui, shell =>
            {
                // A taxpayer managed by both bureaus (国地共管户) needs its local registration number, which the bureau does not give.
                PubMod.PublicInfo.Sys_Comp.FxGdghlxDm = "1";
                Control shown = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxDestroy_JbCmd");
                view = shown.GetType().Name;
                CancelRegistrationForm form = ModuleShell.Hosted<CancelRegistrationForm>(shown);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                sheetName = sheet.SheetName;
                texts = new[] { sheet.Cells[1, 1].Text, sheet.Cells[1, 4].Text };
                check = ModuleShell.Field<ToolStripButton>(form, "toolStripButton1").Enabled;
                save = ModuleShell.Field<ToolStripButton>(form, "tsbSave").Enabled;
            });
            Assert.Equal("SX_ZXDJ_JBView", view);
            Assert.Equal("注销税务登记申请表", sheetName);
            Assert.Equal(new[] { "91230100000000003X", "涉税办理测试企业" }, texts);
            Assert.Contains(ui.Messages, m => m.Contains("纳税人为国地共管户，获取地税登记序号失败"));
            Assert.False(check);
            Assert.False(save); // 保存 waits for 即办检查
        }

        [Fact]
        public void ProjectChangeQueryShowsTheSheetItFills()
        {
            using (Form form = new Pelbevio.eTax.Dalneren.Forms.ProjectChangeQueryForm())
            {
                Control panel = form.Controls[0];
                // GetChildAtPoint returns the child at the panel's centre, so the assertion checks
                // that the spread is what fills that spot and no other control covers it.
                Control shown = panel.GetChildAtPoint(new System.Drawing.Point(panel.Width / 2, panel.Height / 2));
                Assert.Same(ModuleShell.Field<FpSpread>(form, "fpSpread1"), shown);
            }
        }
    }
}
