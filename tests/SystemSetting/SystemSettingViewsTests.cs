/*
 * Exercises small system-management views, each test on its own database copy, with the static
 * user and company cleared in Dispose. The log view is loaded after two AddOprLog writes. The
 * About view is reached through the shell's toolbar and tree, and the update view is run against
 * its configured server address. The ask box's buttons are inspected without showing the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.SystemSettingModule;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Xunit;

namespace Pelbevio.eTax.Tests.SystemSetting
{
    /// <summary>
    /// The SystemSetting module's views of 系统管理: 操作日志 lists what AddOprLog wrote, 关于 shows the program's name, version and edition,
    /// 在线升级 asks the update server and says when it got no updater; and the ask box's 否, which its callers read as
    /// Cancel.
    /// </summary>
    public class SystemSettingViewsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets a fresh database copy,
        /// released in Dispose.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();

        public void Dispose()
        {
            PublicInfo.Sys_User = null;
            PublicInfo.Sys_Comp = null;
            db.Dispose();
        }

        [Fact]
        public void OperationLogListsTheRowsTheProgramWroteNewestFirst()
        {
            // AddOprLog records the current user's name, so a user must be set before writing.
            PublicInfo.Sys_User = BLLInstance.CreateSys_User().GetModel("Admin");
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("登陆成功");
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("添加用户“user2”");
            string[][] rows = null;
            new UiRun().Run(() =>
            {
                using (Sys_LogView view = new Sys_LogView())
                {
                    ModuleShell.Call(view, "Sys_LogView_Load");
                    // Sub-item 1 holds the user and sub-item 4 the logged text.
                    rows = ModuleShell.Field<ListView>(view, "lvLog").Items.Cast<ListViewItem>()
                        .Select(i => new[] { i.SubItems[1].Text, i.SubItems[4].Text }).ToArray();
                }
            });
            // The second write is listed first, showing the newest-first order.
            Assert.Equal(new[] { new[] { "Admin", "添加用户“user2”" }, new[] { "Admin", "登陆成功" } }, rows);
        }

        [Fact]
        public void AboutShowsTheNameVersionAndEdition()
        {
            string text = null;
            ModuleShell.Run(new UiRun(), shell =>
            {
                // ClickToolbar opens the 系统管理 tree, and ClickNode opens the view behind the
                // Sys_AboutCmd node.
                Control view = shell.ClickNode(shell.ClickToolbar("系统管理"), "Sys_AboutCmd");
                text = ModuleShell.Field<Label>(view, "lblAbout").Text;
            });
            Assert.Contains("软件名称：Pelbevio eTax", text);
            Assert.Contains("版本：v1.0.0.0", text);
            Assert.Contains("版本类型：" + PublicInfo.VersionTypeText, text);
        }

        [Fact]
        public void OnlineUpdateSaysWhenTheUpdateServerGaveNoUpdater()
        {
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                using (Sys_UpdateView view = new Sys_UpdateView())
                {
                    ModuleShell.Call(view, "Sys_UpdateView_Load");
                    // With no updater returned, the button reports the failure in a message box
                    // that must also name the address it asked.
                    ModuleShell.Call(view, "btnUpdate_Click");
                }
            });
            Assert.Contains(ui.Messages, m => m.Contains("没有取得升级程序") && m.Contains("http://127.0.0.1/webdown"));
        }

        [Fact]
        public void AskBoxNoAnswersCancel()
        {
            using (frmAskMsg ask = new frmAskMsg())
            {
                Button[] buttons = ModuleShell.All(ask).OfType<Button>().ToArray();
                // Only OK and Cancel are used, so a caller testing for OK treats 否 the same as
                // closing the box.
                Assert.Equal(DialogResult.Cancel, buttons.Single(b => b.Text == "否[&N]").DialogResult);
                Assert.Equal(DialogResult.OK, buttons.Single(b => b.Text == "是[&Y]").DialogResult);
                Assert.DoesNotContain(buttons, b => b.DialogResult == DialogResult.No);
            }
        }
    }
}
