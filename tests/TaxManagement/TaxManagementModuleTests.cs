using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Infrastructure.Layout;
using Pelbevio.eTax.Infrastructure.Shell;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.TaxManagementModule;
using Pelbevio.eTax.Tests.CommonCore;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.TaxManagement
{
    /// <summary>
    /// The TaxManagement module (067) as the shell runs it: the 涉税办理 toolbar button opens TMBootTree2View in
    /// LeftWorkspace, and a tree node's command opens its view in the default workspace hosting the 065 form.
    /// </summary>
    public class TaxManagementModuleTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();

        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            db.Dispose();
        }

        private class TestShellApplication : ShellApplication
        {
            protected override void Start()
            {
            }
        }

        private static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                {
                    yield return d;
                }
            }
        }

        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode d in Nodes(n.Nodes))
                {
                    yield return d;
                }
            }
        }

        [Fact]
        public void ToolbarButtonOpensTheTreeAndATreeNodeOpensItsViewWithTheForm()
        {
            SignInTests.SetAdminPassword("abcd5678");
            UiRun ui = new UiRun();
            ui.OnOtherForm = f =>
            {
                frmLogin login = f as frmLogin;
                if (login != null)
                {
                    login.BeginInvoke(new Action(() => SignInTests.Click(login, "Admin", "abcd5678")));
                }
            };

            object treeShown = null;
            object viewShown = null;
            frmCX_WKWSZ hosted = null;
            string sheetName = null;
            int columns = 0;
            ui.Run(() =>
            {
                TestShellApplication app = new TestShellApplication();
                app.Run();
                app.Shell.Show();
                ShellLayoutView layout = All(app.Shell).OfType<ShellLayoutView>().Single();
                ToolStrip toolbar = All(layout).OfType<ToolStrip>().Single(t => t.Name == "MainToolbar");
                ToolStripItem button = toolbar.Items.Cast<ToolStripItem>().Single(i => i.Text.Trim() == "涉税办理");
                typeof(ShellLayoutView).GetMethod("MainToolbar_ItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(layout, new object[] { toolbar, new ToolStripItemClickedEventArgs(button) });
                Application.DoEvents();
                treeShown = app.RootWorkItem.Workspaces["LeftWorkspace"].ActiveSmartPart;

                TMBootTree2View tree = (TMBootTree2View)treeShown;
                TreeView treeView = All(tree).OfType<TreeView>().Single();
                TreeNode node = Nodes(treeView.Nodes).Single(n => "TM_ZMKJ_WSZMKJ_BGSCmd".Equals(n.Tag));
                typeof(TMBootTree2View).GetMethod("treeView1_NodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(tree, new object[] { treeView, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
                Application.DoEvents();
                viewShown = app.RootWorkItem.Workspaces["RightWorkspace"].ActiveSmartPart;
                hosted = All((Control)viewShown).OfType<frmCX_WKWSZ>().SingleOrDefault();
                if (hosted != null)
                {
                    FpSpread spread = All(hosted).OfType<FpSpread>().First();
                    sheetName = spread.ActiveSheet.SheetName;
                    columns = spread.ActiveSheet.ColumnCount;
                }
                ui.AskAnswer = DialogResult.Yes;
                app.Shell.Dispose();
            });
            Assert.Equal("TMBootTree2View", treeShown.GetType().Name);
            Assert.Equal("ZMKJ_WSZMKJ_BGSView", viewShown.GetType().Name);
            Assert.NotNull(hosted);
            Assert.True(hosted.Visible);
            Assert.Equal("完税证明开具明细", sheetName);
            Assert.Equal(8, columns);
        }
    }
}
