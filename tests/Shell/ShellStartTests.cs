/*
 * Builds the shell as Program does, but with Start overridden so that Run returns control to the
 * test. The login form is answered through UiRun's OnOtherForm hook, using the admin password set
 * just before. The test then finds the MainToolbar inside ShellLayoutView and invokes its private
 * click handler for one button. It reads the active smart part of the left workspace, and closes
 * the shell with the confirm prompt answered Cancel. Dispose clears the PublicInfo user and
 * company and disposes the database copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Pelbevio.eTax.Infrastructure.Layout;
using Pelbevio.eTax.Infrastructure.Shell;
using Pelbevio.eTax.Tests.CommonCore;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.Shell
{
    /// <summary>
    /// The start as Program runs it: ShellApplication builds frmShell (whose constructor signs in through frmLogin),
    /// loads the real modules in order, the shell layout's toolbar runs a module button's command, and closing asks
    /// to confirm (answered No: the shell stays).
    /// </summary>
    public class ShellStartTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own database copy, which Dispose releases.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();

        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            db.Dispose();
        }

        /// <summary>The application without its message loop: the test drives the shell it built.</summary>
        private class TestShellApplication : ShellApplication
        {
            /// <summary>
            /// Left empty so that app.Run only builds the shell and loads the modules, then
            /// returns.
            /// </summary>
            protected override void Start()
            {
            }
        }

        /// <summary>
        /// Walks the control tree depth-first, yielding each parent before its children.
        /// </summary>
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
        public void ShellSignsInLoadsModulesAndToolbarButtonRunsItsCommand()
        {
            // This must match the password typed in the click below.
            SignInTests.SetAdminPassword("abcd5678");
            UiRun ui = new UiRun();
            ui.OnOtherForm = f =>
            {
                frmLogin login = f as frmLogin;
                if (login != null)
                {
                    // BeginInvoke queues the click on the login form's message queue instead of
                    // running it inside the OnOtherForm callback.
                    login.BeginInvoke(new Action(() => SignInTests.Click(login, "Admin", "abcd5678")));
                }
            };

            List<string> buttons = null;
            object treeShown = null;
            string[] loaded = null;
            bool stillOpen = false;
            ui.Run(() =>
            {
                TestShellApplication app = new TestShellApplication();
                app.Run();
                // Module namespaces in load order; only the first two are checked.
                loaded = app.Modules.Select(m => m.Namespace).ToArray();
                app.Shell.Show();
                // Single throws if there is no layout view or more than one.
                ShellLayoutView layout = All(app.Shell).OfType<ShellLayoutView>().Single();
                ToolStrip toolbar = All(layout).OfType<ToolStrip>().Single(t => t.Name == "MainToolbar");
                buttons = toolbar.Items.Cast<ToolStripItem>().Select(i => i.Text.Trim()).ToList();
                // Item texts are trimmed before matching, so padding around the label does not
                // matter.
                ToolStripItem button = toolbar.Items.Cast<ToolStripItem>().Single(i => i.Text.Trim() == "税务代理");
                // The handler is non-public, so it is found by reflection; if it is renamed,
                // GetMethod returns null and Invoke throws.
                typeof(ShellLayoutView).GetMethod("MainToolbar_ItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(layout, new object[] { toolbar, new ToolStripItemClickedEventArgs(button) });
                // Lets queued messages run before the workspace is read.
                Application.DoEvents();
                treeShown = app.RootWorkItem.Workspaces["LeftWorkspace"].ActiveSmartPart;
                ui.AskAnswer = DialogResult.Cancel;
                app.Shell.Close();
                // Read before Dispose: a shell that is still visible and not disposed means the
                // close was cancelled.
                stillOpen = app.Shell.Visible && !app.Shell.IsDisposed;
                app.Shell.Dispose();
            });
            // The login click signed in as Admin, which sets PublicInfo.Sys_User.
            Assert.Equal("Admin", PubMod.PublicInfo.Sys_User.UName);
            Assert.Equal(new[] { "Pelbevio.eTax.Infrastructure.Layout", "Pelbevio.eTax.BootModule" }, loaded.Take(2));
            Assert.Equal(new[] { "信息查询", "国税申报", "网上认证", "系统管理", "税务代理", "涉税办理", "地税申报" }, buttons);
            Assert.Equal("TABootTreeView", treeShown.GetType().Name);
            Assert.True(stillOpen);
            Assert.Contains(ui.Messages, m => m.Contains("确定要退出吗"));
        }
    }
}
