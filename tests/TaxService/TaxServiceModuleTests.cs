using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pelbevio.eTax.Infrastructure.Layout;
using Pelbevio.eTax.Infrastructure.Shell;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxServiceModule;
using Pelbevio.eTax.Tests.CommonCore;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.TaxService
{
    /// <summary>
    /// The TaxService module in the running shell: its toolbar button ("地税申报") opens TSBootTree2View in the
    /// LeftWorkspace, and a tree node's command opens its view in the default workspace with its 072 form inside.
    /// </summary>
    public class TaxServiceModuleTests : IDisposable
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

        [Fact]
        public void ToolbarButtonOpensTreeAndTreeNodeOpensViewHostingItsForm()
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

            object tree = null;
            object view = null;
            int hostedForms = -1;
            ui.Run(() =>
            {
                TestShellApplication app = new TestShellApplication();
                app.Run();
                app.Shell.Show();
                ShellLayoutView layout = All(app.Shell).OfType<ShellLayoutView>().Single();
                ToolStrip toolbar = All(layout).OfType<ToolStrip>().Single(t => t.Name == "MainToolbar");
                ToolStripItem button = toolbar.Items.Cast<ToolStripItem>().Single(i => i.Name == "TaxServiceToolStripButton");
                typeof(ShellLayoutView).GetMethod("MainToolbar_ItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(layout, new object[] { toolbar, new ToolStripItemClickedEventArgs(button) });
                Application.DoEvents();
                tree = app.RootWorkItem.Workspaces["LeftWorkspace"].ActiveSmartPart;

                TreeView treeView = All((Control)tree).OfType<TreeView>().Single();
                TreeNode node = treeView.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>())
                    .Single(n => "TS_QD_YSBCmd".Equals(n.Tag));
                typeof(TSBootTree2View).GetMethod("treeView1_NodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(tree, new object[] { treeView, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
                Application.DoEvents();
                view = app.RootWorkItem.Workspaces["RightWorkspace"].ActiveSmartPart;
                hostedForms = All((Control)view).OfType<frmTS_QD_YSB>().Count(f => f.Visible);
                app.Shell.Dispose();
            });
            Assert.IsType<TSBootTree2View>(tree);
            Assert.IsType<TS_QD_YSBView>(view);
            Assert.Equal(1, hostedForms);
        }
    }
}
