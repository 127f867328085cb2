/*
 * Covers the tax-agent company screens, each test on its own database copy, with the static user
 * and company cleared in Dispose. AddComp stores seed companies directly in Sys_Comp. Screens are
 * either opened through the shell's toolbar and tree, or built directly and driven by calling
 * their private handlers. UiRun collects the message boxes raised along the way, and they are
 * checked at the end. Results are read back from the grids, lists and business layer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.TaxAgent.Forms;
using Pelbevio.eTax.TaxAgentModule;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.TaxAgent
{
    /// <summary>
    /// The companies of 税务代理: 企业管理 (frmTASys_CompAuth: 添加 imports a company file through frmTAInitCommon,
    /// 删除 removes a company), 切换纳税人 (the chosen company becomes the default and sign-in's LoadSys_Comp takes it;
    /// 涉税办理's commands then work with it), 用户企业授权 (a grant that a non-admin sign-in follows) and 企业分组
    /// (the company tree of Sys_CompTree).
    /// </summary>
    public class TaxAgentCompanyTests : IDisposable
    {
        /// <summary>
        /// Two taxpayer numbers shared by the tests; First is always seeded before Second.
        /// </summary>
        private const string First = "912301000000000001", Second = "912301000000000002";
        private readonly StartingDbCopy db = new StartingDbCopy();

        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            db.Dispose();
        }

        private static void AddComp(string nsrsbh, string nsrmc)
        {
            PubMod.Sys_Comp comp = BLLInstance.CreateSys_Comp().GetNewObj(nsrsbh);
            comp.NSRMC = nsrmc;
            comp.ZGSWJG = "12301000000";
            // Every seeded company is marked default; with two defaults, the switching test
            // expects sign-in to land on First.
            comp.CIsDefault = 1;
            BLLInstance.CreateSys_Comp().Add(comp);
        }

        private static void Select(ListView list, string text)
        {
            // Creating the handle before selecting lets the selection register; First throws if no
            // row has this text.
            if (!list.IsHandleCreated) list.Handle.ToString(); // Mono's ListView keeps selections only with a handle
            list.SelectedItems.Clear();
            list.Items.Cast<ListViewItem>().First(i => i.Text == text).Selected = true;
        }

        [Fact]
        public void CompanyManagementAddsACompanyFromACompanyFileAndDeletesIt()
        {
            string file = Path.Combine(Path.GetTempPath(), "etax-comp-" + Guid.NewGuid().ToString("N") + ".xml");
            // A minimal company file giving only the number, name and tax office.
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><DZSBB><SB_NSRJBXX><nsrsbh>" + Second + "</nsrsbh><SB_NSRJBXX_NSRMC>示例商贸有限公司</SB_NSRJBXX_NSRMC>"
                + "<SB_NSRJBXX_ZGSWJG>12301000000</SB_NSRJBXX_ZGSWJG></SB_NSRJBXX></DZSBB>");
            UiRun ui = new UiRun
            {
                OnOtherForm = f =>
                {
                    frmTAInitCommon init = f as frmTAInitCommon;
                    if (init == null) return;
                    ModuleShell.Field<Label>(init, "lblCompPath").Text = file;
                    // Posted so the OK handler runs inside the import form's modal loop once this
                    // handler returns.
                    init.BeginInvoke(new Action(() => ModuleShell.Call(init, "btnOk_Click")));
                }
            };
            List<string> listed = null, left = null;
            try
            {
                ModuleShell.Run(ui, shell =>
                {
                    Control view = shell.ClickNode(shell.ClickToolbar("税务代理"), "TASys_CompCmd");
                    frmTASys_CompAuth form = ModuleShell.Hosted<frmTASys_CompAuth>(view);
                    DataGridView grid = ModuleShell.Field<DataGridView>(form, "dgvComp");
                    grid.ClearSelection();
                    // With no row selected, delete must only warn, producing the 请选授权信息 message.
                    ModuleShell.Call(form, "tsbDetete_Click");

                    ModuleShell.Call(form, "tsbAdd_Click");
                    // After the import the grid's list holds only Second, so the database copy
                    // starts with no companies.
                    listed = ((List<PubMod.Sys_Comp>)grid.DataSource).Select(c => c.NSRSBH).ToList();

                    // The row is found through its bound company rather than its position; the
                    // delete prompt must then name Second.
                    grid.Rows.Cast<DataGridViewRow>().First(r => ((PubMod.Sys_Comp)r.DataBoundItem).NSRSBH == Second).Selected = true;
                    ModuleShell.Call(form, "tsbDetete_Click");
                    left = ((List<PubMod.Sys_Comp>)grid.DataSource).Select(c => c.NSRSBH).ToList();
                });
            }
            finally
            {
                File.Delete(file);
            }
            Assert.Equal(new[] { Second }, listed);
            // The delete empties the grid's list and also removes the company from Sys_Comp.
            Assert.Empty(left);
            Assert.Null(BLLInstance.CreateSys_Comp().GetModel(Second));
            Assert.Contains(ui.Messages, m => m.Contains("请选授权信息"));
            Assert.Contains(ui.Messages, m => m.Contains("导入公司信息成功"));
            Assert.Contains(ui.Messages, m => m.Contains("确定要删除当前纳税人的授权信息吗") && m.Contains(Second));
        }

        [Fact]
        public void SwitchingTaxpayerMakesTheChosenCompanyCurrentForTheModules()
        {
            AddComp(First, "示例纳税人有限公司");
            AddComp(Second, "示例商贸有限公司");
            UiRun ui = new UiRun();
            string signedIn = null, afterSwitch = null, taxManagement = null;
            ModuleShell.Run(ui, shell =>
            {
                // Read inside the shell run, after sign-in has loaded the default company.
                signedIn = PubMod.PublicInfo.Sys_Comp.NSRSBH;
                Control view = shell.ClickNode(shell.ClickToolbar("税务代理"), "TAChangeNSRCmd");
                // The first press, with no row selected, produces the 请选择纳税人 warning.
                ModuleShell.Call(view, "btnChange_Click");
                Select(ModuleShell.Field<ListView>(view, "lvComp"), Second);
                ModuleShell.Call(view, "btnChange_Click");
                afterSwitch = PubMod.PublicInfo.Sys_Comp.NSRSBH;
                shell.ClickToolbar("涉税办理");
                // After its toolbar is clicked, 涉税办理 holds the current taxpayer in SxParm.SH.
                taxManagement = SxParm.SH;
            });
            Assert.Equal(First, signedIn);
            Assert.Equal(Second, afterSwitch);
            Assert.Equal(Second, taxManagement);
            // Switching clears the default flag on First and sets it on Second.
            Assert.Equal(0, BLLInstance.CreateSys_Comp().GetModel(First).CIsDefault);
            Assert.Equal(1, BLLInstance.CreateSys_Comp().GetModel(Second).CIsDefault);
            Assert.Contains(ui.Messages, m => m.Contains("请选择纳税人"));
            Assert.Contains(ui.Messages, m => m.Contains("已切换到纳税人：" + Second));
        }

        [Fact]
        public void UserCompanyGrantIsTheCompanyTheUserSignsInTo()
        {
            AddComp(First, "示例纳税人有限公司");
            AddComp(Second, "示例商贸有限公司");
            // A user with right value 1 who will receive the grant.
            BLLInstance.CreateSys_User().Add(new PubMod.Sys_User { UName = "user2", UPassword = "x", URight = 1 });
            PubMod.PublicInfo.Sys_User = BLLInstance.CreateSys_User().GetModel("Admin");
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                using (TASys_UserCompView view = new TASys_UserCompView())
                {
                    ModuleShell.Call(view, "TASys_UserCompView_Load");
                    // Saving before any user is selected must warn 请选择用户.
                    ModuleShell.Call(view, "btnSave_Click");
                    Select(ModuleShell.Field<ListView>(view, "lvUser"), "user2");
                    // Checking Second's row grants that company to the selected user.
                    ModuleShell.Field<ListView>(view, "lvComp").Items.Cast<ListViewItem>().First(i => i.Text == Second).Checked = true;
                    ModuleShell.Call(view, "btnSave_Click");
                }
            });
            Assert.Equal(new[] { Second }, BLLInstance.CreateSys_UserComp().GetModelList("").Where(o => o.UName == "user2").Select(o => o.NSRSBH));

            PubMod.PublicInfo.Sys_User = BLLInstance.CreateSys_User().GetModel("user2");
            // LoadSys_Comp for user2 must pick the granted company, not First.
            Assert.True(new Pelbevio.eTax.Common.Public.PublicInfo().LoadSys_Comp());
            Assert.Equal(Second, PubMod.PublicInfo.Sys_Comp.NSRSBH);
            Assert.Contains(ui.Messages, m => m.Contains("请选择用户"));
        }

        [Fact]
        public void CompanyGroupsAreTheTreeOfSysCompTree()
        {
            AddComp(First, "示例纳税人有限公司");
            AddComp(Second, "示例商贸有限公司");
            PubMod.PublicInfo.Sys_User = BLLInstance.CreateSys_User().GetModel("Admin");
            UiRun ui = new UiRun();
            string root = null, child = null;
            ui.Run(() =>
            {
                using (TASys_CompTreeView view = new TASys_CompTreeView())
                {
                    ListView comps = ModuleShell.Field<ListView>(view, "lvComp");
                    TreeView tree = ModuleShell.Field<TreeView>(view, "tvComp");
                    ModuleShell.Call(view, "TASys_CompTreeView_Load");
                    // Adding a top node with no company selected warns 请选择企业.
                    ModuleShell.Call(view, "btnAddTop_Click");
                    Select(comps, First);
                    ModuleShell.Call(view, "btnAddTop_Click");
                    Select(comps, Second);
                    // Second is added as a child, and the test expects it under First's node.
                    ModuleShell.Call(view, "btnAddChild_Click");
                    root = tree.Nodes[0].Text;
                    child = tree.Nodes[0].Nodes[0].Text;
                    tree.SelectedNode = tree.Nodes[0];
                    // Removing the root while it still has a child is refused with 请先移出下级企业.
                    ModuleShell.Call(view, "btnRemove_Click");
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    // Removing the child succeeds, leaving only First's top-level row.
                    ModuleShell.Call(view, "btnRemove_Click");
                }
            });
            Assert.Equal("示例纳税人有限公司", root);
            Assert.Equal("示例商贸有限公司", child);
            PubMod.Sys_CompTree left = BLLInstance.CreateSys_CompTree().GetModelList("").Single();
            Assert.Equal(First, left.NSRSBH);
            // A top-level row stores "-" as its parent number.
            Assert.Equal("-", left.PNSRSBH);
            Assert.Contains(ui.Messages, m => m.Contains("请选择企业"));
            Assert.Contains(ui.Messages, m => m.Contains("请先移出下级企业"));
        }
    }
}
