using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pelbevio.eTax.Infrastructure.Layout;
using Pelbevio.eTax.Infrastructure.Shell;
using Pelbevio.eTax.Tests.CommonCore;

namespace Pelbevio.eTax.Tests.OnlineVerify
{
    /// <summary>
    /// Drives the shell as the user does (shared by the OnlineVerify and TaxAgent tests): Admin signs in, the shell
    /// loads the real modules, a toolbar button opens its module's tree in LeftWorkspace and a tree node's command
    /// opens its view in the default workspace (RightWorkspace).
    /// </summary>
    public class ModuleShell
    {
        private class TestShellApplication : ShellApplication
        {
            protected override void Start()
            {
            }
        }

        private ShellApplication app;

        public static IEnumerable<Control> All(Control root)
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

        /// <summary>Signs in and shows the shell on the UI thread, runs body, then closes the shell (confirmed). Forms other
        /// than the sign-in go to the OnOtherForm the caller set.</summary>
        public static void Run(UiRun ui, Action<ModuleShell> body)
        {
            SignInTests.SetAdminPassword("abcd5678");
            Action<Form> other = ui.OnOtherForm;
            ui.OnOtherForm = f =>
            {
                frmLogin login = f as frmLogin;
                if (login != null)
                {
                    login.BeginInvoke(new Action(() => SignInTests.Click(login, "Admin", "abcd5678")));
                }
                else if (other != null)
                {
                    other(f);
                }
            };
            ui.Run(() =>
            {
                ModuleShell shell = new ModuleShell { app = new TestShellApplication() };
                shell.app.Run();
                shell.app.Shell.Show();
                try { body(shell); }
                finally
                {
                    ui.AskAnswer = DialogResult.OK;
                    shell.app.Shell.Dispose();
                }
            });
        }

        /// <summary>Clicks the toolbar button with this text; returns the tree shown in LeftWorkspace.</summary>
        public Control ClickToolbar(string text)
        {
            ShellLayoutView layout = All(app.Shell).OfType<ShellLayoutView>().Single();
            ToolStrip toolbar = All(layout).OfType<ToolStrip>().Single(t => t.Name == "MainToolbar");
            ToolStripItem button = toolbar.Items.Cast<ToolStripItem>().Single(i => i.Text.Trim() == text);
            typeof(ShellLayoutView).GetMethod("MainToolbar_ItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(layout, new object[] { toolbar, new ToolStripItemClickedEventArgs(button) });
            Application.DoEvents();
            return (Control)app.RootWorkItem.Workspaces["LeftWorkspace"].ActiveSmartPart;
        }

        /// <summary>The smart part shown in this workspace of the shell.</summary>
        public object Workspace(string name)
        {
            return app.RootWorkItem.Workspaces[name].ActiveSmartPart;
        }

        /// <summary>Clicks the tree's node whose Tag is this command; returns the view shown in the default workspace.</summary>
        public Control ClickNode(Control tree, string command)
        {
            TreeView treeView = All(tree).OfType<TreeView>().Single();
            TreeNode node = Nodes(treeView.Nodes).Single(n => command.Equals(n.Tag));
            tree.GetType().GetMethod("treeView1_NodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(tree, new object[] { treeView, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
            Application.DoEvents();
            return (Control)app.RootWorkItem.Workspaces["RightWorkspace"].ActiveSmartPart;
        }

        /// <summary>The form of this type hosted in the view (null when the view hosts none).</summary>
        public static T Hosted<T>(Control view) where T : Form
        {
            return All(view).OfType<T>().SingleOrDefault();
        }

        public static T Field<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                {
                    return (T)f.GetValue(target);
                }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static void Call(object target, string name)
        {
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, new object[] { target, EventArgs.Empty });
        }
    }
}
