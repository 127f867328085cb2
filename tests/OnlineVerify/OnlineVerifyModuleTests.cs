/*
 * Runs the OnlineVerify module inside the signed-in shell and checks hand entry, search, paging,
 * and the scroll position of the hosted list forms. Each test adds a default company, seeds or
 * types invoices, drives the hosted forms through ModuleShell and reflection, and asserts on list
 * contents, totals, editing state and ui.Messages. The constructor keeps a copy of OnlineVerify's
 * eTaxDB.db, and Dispose restores it after clearing the static PublicInfo sign-in and the SQLite
 * pools, so rows added by one test do not show in the next. No key file or working folders are set
 * up here.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineVerify.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.OnlineVerify
{
    /// <summary>
    /// The OnlineVerify module as the shell runs it: 网上认证 opens OVBootTreeView; 手工录入 opens
    /// OV_ZZ_InputByHandView hosting frmOV_ZZ_ScanbyHand, whose save puts a hand-entered invoice into OnlineVerify's
    /// own database; 发票查询 opens OV_ZZ_SearchView hosting frmOV_ZZ_Search, whose query lists it.
    /// </summary>
    public class OnlineVerifyModuleTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly string ovSaved = Path.GetTempFileName();
        /// <summary>
        /// The nested two-argument Path.Combine calls give OnlineVerify\DB\eTaxDB.db under the
        /// program folder, the same file AuthenticationTests uses.
        /// </summary>
        private readonly string ovDb = Path.Combine(Application.StartupPath, Path.Combine("OnlineVerify", Path.Combine("DB", "eTaxDB.db")));

        public OnlineVerifyModuleTests()
        {
            // The database is saved before any invoice is added, so Dispose can copy the starting
            // database back.
            File.Copy(ovDb, ovSaved, true);
        }

        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            // Pooled connections are closed before the file is overwritten, so no open handle
            // blocks the copy.
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            db.Dispose();
            File.Copy(ovSaved, ovDb, true);
            File.Delete(ovSaved);
        }

        [Fact]
        public void InvoiceEnteredByHandIsSavedAndFoundBySearch()
        {
            // The company's number is the GF and NSR of the seeded invoice, and it is added as the
            // default (CIsDefault 1).
            BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp { NSRSBH = "91230100000000001X", NSRMC = "认证测试企业", CIsDefault = 1 });
            // an invoice entered today at 00:20, before the 录入时间 range 00:30 - 23:59:59 asked for below
            Pelbevio.eTax.OnlineVerify.BLLFactory.BLLInstance.CreateOV_TaxDataZZ().Add(new Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ
            {
                SY = Pelbevio.eTax.OnlineVerify.BLLFactory.BLLInstance.CreateOV_Parameter().GetIndexCode(), DM = "2300171130", HM = "07654321", GF = "91230100000000001X",
                XF = "912301000000000099", KPRQ = DateTime.Today, JE = 100, SE = 13, MW = "", BB = "01", HZFW = "N", MYTX = "01", JQBH = "", CZY = "Admin",
                NSR = "91230100000000001X", FN = "", JG = "", LRRQ = DateTime.Today.AddMinutes(20)
            });
            // ui is kept so that its Messages can be checked once Run returns.
            UiRun ui = new UiRun();
            string viewName = null;
            // editingBefore and editingAfter start opposite to the expected values, so a body that
            // never reaches the IsEditing calls fails both asserts.
            bool editingBefore = false;
            bool editingAfter = true;
            string[] found = null;
            string totals = null;
            string[] later = null;
            ModuleShell.Run(ui, shell =>
            {
                Control tree = shell.ClickToolbar("网上认证");
                Control view = shell.ClickNode(tree, "OV_ZZ_InputByHandCmd");
                viewName = view.GetType().Name;
                // Hosted returns null when the view holds no frmOV_ZZ_ScanbyHand, and the Field
                // calls below would then throw.
                frmOV_ZZ_ScanbyHand input = ModuleShell.Hosted<frmOV_ZZ_ScanbyHand>(view);
                // Setting Text on the private controls fills the fields without key presses, so
                // only what the save reads from Text counts.
                ModuleShell.Field<MaskedTextBox>(input, "textHandCode").Text = "2300171130";
                ModuleShell.Field<MaskedTextBox>(input, "textHandNumber").Text = "01234567";
                ModuleShell.Field<TextBox>(input, "textXFhand").Text = "912301000000000099";
                ModuleShell.Field<TextBox>(input, "textHandJE").Text = "1000";
                ModuleShell.Field<TextBox>(input, "textHandSE").Text = "130";
                foreach (string box in new[] { "textHandMW1", "textHandMW2", "textHandMW3", "textHandMW4" })
                {
                    ModuleShell.Field<TextBox>(input, box).Text = "<0123456789+-*/>01234"; // 4 x 21 = 84 cipher characters
                }
                // Once values are typed and before the save, the view reports that it is editing.
                editingBefore = ((IFormState)view).IsEditing();
                ModuleShell.Call(input, "toolStripButtonHandSave_Click");
                editingAfter = ((IFormState)view).IsEditing();
                // the totals above the list add up the amounts as typed (1000 and 130, without a decimal point)
                totals = ModuleShell.Field<ToolStripTextBox>(input, "tsTMoneySum").Text + " " + ModuleShell.Field<ToolStripTextBox>(input, "tsTtaxAmount").Text;

                Control search = shell.ClickNode(tree, "OV_ZZ_SearchCmd");
                frmOV_ZZ_Search form = ModuleShell.Hosted<frmOV_ZZ_Search>(search);
                // The first query uses the form's default date range, and the asserts expect it to
                // list both the seeded invoice and the one just saved.
                form.toolStripButton1_Click(form, EventArgs.Empty);
                // Flattens every column of every row into one array, so each assert below matches
                // a value in any column.
                found = form.livSearch.Items.Cast<ListViewItem>()
                    .SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)).ToArray();
                // Moves the start of the 录入时间 range to today 00:30, later than the seeded LRRQ of
                // 00:20, so the second query has to leave 07654321 out.
                form.dtLRRQ1.Value = DateTime.Today.AddMinutes(30);
                form.toolStripButton1_Click(form, EventArgs.Empty);
                later = form.livSearch.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text).ToArray();
            });
            Assert.Equal("OV_ZZ_InputByHandView", viewName);
            Assert.Contains(ui.Messages, m => m.Contains("保存成功"));
            Assert.True(editingBefore);
            Assert.False(editingAfter);
            Assert.Equal("1000 130", totals);
            Assert.Contains("01234567", found);
            // 2300171130 is the DM of both invoices, so this assert passes on either row.
            Assert.Contains("2300171130", found);
            Assert.Contains("07654321", found);
            Assert.DoesNotContain("07654321", later);
        }

        [Fact]
        public void SearchPageButtonsShowTheListedInvoices()
        {
            BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp { NSRSBH = "91230100000000001X", NSRMC = "认证测试企业", CIsDefault = 1 });
            Pelbevio.eTax.OnlineVerify.BLLFactory.BLLInstance.CreateOV_TaxDataZZ().Add(new Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ
            {
                SY = Pelbevio.eTax.OnlineVerify.BLLFactory.BLLInstance.CreateOV_Parameter().GetIndexCode(), DM = "2300171130", HM = "07654321", GF = "91230100000000001X",
                XF = "912301000000000099", KPRQ = DateTime.Today, JE = 100, SE = 13, MW = "", BB = "01", HZFW = "N", MYTX = "01", JQBH = "", CZY = "Admin",
                NSR = "91230100000000001X", FN = "", JG = "", LRRQ = DateTime.Today.AddMinutes(20)
            });
            string[] next = null, previous = null;
            ModuleShell.Run(new UiRun(), shell =>
            {
                frmOV_ZZ_Search form = ModuleShell.Hosted<frmOV_ZZ_Search>(shell.ClickNode(shell.ClickToolbar("网上认证"), "OV_ZZ_SearchCmd"));
                // The query runs first, so the list holds the one seeded invoice before paging.
                form.toolStripButton1_Click(form, EventArgs.Empty);
                // button2_Click is non-public, so it is looked up on frmOV_ZZ_Search_Parent by
                // reflection and invoked on the form with the form as sender.
                typeof(frmOV_ZZ_Search_Parent).GetMethod("button2_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
                next = form.livSearch.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text).ToArray();
                typeof(frmOV_ZZ_Search_Parent).GetMethod("button1_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
                previous = form.livSearch.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text).ToArray();
            });
            // With one matching invoice, paging forward and paging back both leave that same
            // single row.
            Assert.Equal(new[] { "07654321" }, next);
            Assert.Equal(new[] { "07654321" }, previous);
        }

        [Fact]
        public void HostedListFormsShowTheirToolbar()
        {
            // Mono scrolls an AutoScroll form whose anchored list it has sized past the view, hiding the toolbar above it
            BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp { NSRSBH = "91230100000000001X", NSRMC = "认证测试企业", CIsDefault = 1 });
            string[] shown = null;
            ModuleShell.Run(new UiRun(), shell =>
            {
                Control tree = shell.ClickToolbar("网上认证");
                shown = new[] { "OV_ZZ_ExportCmd", "OV_ZZ_ReceiveCmd", "OV_ZZ_RecoverCmd", "OV_YS_VerifyCmd" }.Select(cmd =>
                {
                    // Hosted<Form> matches any Form subclass. SingleOrDefault throws if a view
                    // hosts more than one, and a view with none gives null, which fails on the
                    // next line.
                    Form form = ModuleShell.Hosted<Form>(shell.ClickNode(tree, cmd));
                    // DoEvents lets layout and any AutoScroll take place before the position is
                    // read.
                    Application.DoEvents();
                    // AutoScrollPosition.Y is 0 when the form is not scrolled, so the toolbar at
                    // its top stays in view.
                    return form.GetType().Name + " " + form.AutoScrollPosition.Y;
                }).ToArray();
            });
            // The expected names follow the order of the command list, so a mismatch shows which
            // view was scrolled.
            Assert.Equal(new[] { "frmOV_ZZ_Export 0", "frmOV_ZZ_Receive 0", "frmOV_ZZ_Recover 0", "frmOV_YS_Verify 0" }, shown);
        }
    }
}
