/*
 * Drives user management end to end against a database copy: load the list, add a user, edit that
 * user, try to delete Admin, then delete the new user. Each view button opens frmSys_UserEdit
 * modally. Before each button, the UiRun's OnOtherForm handler is replaced by one that waits for
 * the edit form to load, fills it and presses OK. Admin is the current user for the run, and the
 * earlier user is restored afterwards. The message boxes collected by the run are checked once the
 * UI has finished.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.SystemSetting.Forms;
using Pelbevio.eTax.SystemSettingModule;
using Pelbevio.eTax.Tests.CommonCore;
using Xunit;

namespace Pelbevio.eTax.Tests.SystemSetting
{
    /// <summary>Sys_UserView (用户管理) with frmSys_UserEdit: list, add, edit and delete users in Sys_User.</summary>
    public class SysUserViewTests
    {
        private static object Call(object target, string name, params object[] args)
        {
            // Searches public and non-public instance methods by name and invokes the match with
            // the given arguments, returning its result.
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, args);
        }

        private static T Field<T>(object target, string name)
        {
            // Reads a private instance field, usually a designer control, and casts it to T.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static void Select(ListView list, string name)
        {
            if (!list.IsHandleCreated) list.Handle.ToString(); // Mono's ListView keeps selections only with a handle
            list.SelectedItems.Clear();
            // First throws when no item has this text, so a missing user fails the test here.
            list.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
        }

        /// <summary>Acts on the edit form once its Shown handler has loaded it (it sets the title first).</summary>
        private static Action<Form> OnEditForm(Action<frmSys_UserEdit> act)
        {
            return f =>
            {
                // A WinForms timer ticks on the UI thread, so the check runs inside the modal edit
                // form's message loop.
                Timer wait = new Timer { Interval = 50 };
                wait.Tick += (s, e) =>
                {
                    // Until the title carries the suffix the Shown handler writes, the fields may
                    // not be loaded, so the tick just waits.
                    if (!f.Text.EndsWith(" 用户")) return;
                    // Stopping before act keeps a later tick from acting a second time while act's
                    // work runs.
                    wait.Stop();
                    wait.Dispose();
                    act((frmSys_UserEdit)f);
                };
                wait.Start();
            };
        }

        [Fact]
        public void ViewListsAddsEditsAndDeletesUsersThroughTheEditForm()
        {
            Sys_User savedUser = PublicInfo.Sys_User;
            using (new StartingDbCopy())
            {
                PublicInfo.Sys_User = BLLInstance.CreateSys_User().GetModel("Admin");
                UiRun ui = new UiRun();
                try
                {
                    ui.Run(() =>
                    {
                        using (Sys_UserView view = new Sys_UserView())
                        {
                            ListView lv = Field<ListView>(view, "lvUser");
                            Call(view, "Sys_UserView_Load", view, EventArgs.Empty);
                            // The list must show one row for each user the business layer returns
                            // with an empty filter.
                            Assert.Equal(BLLInstance.CreateSys_User().GetModelList("").Count, lv.Items.Count);

                            ui.OnOtherForm = OnEditForm(edit =>
                            {
                                Field<TextBox>(edit, "txtUName").Text = "tester";
                                Field<TextBox>(edit, "txtUPassword").Text = "1234";
                                Field<TextBox>(edit, "txtRemark").Text = "first";
                                Field<CheckBox>(edit, "chkOnlineDeclare").Checked = true;
                                Call(edit, "btnOk_Click", edit, EventArgs.Empty);
                            });
                            // btnAdd_Click returns only after the modal edit form closes, by which
                            // point the handler above has saved the user.
                            Call(view, "btnAdd_Click", view, EventArgs.Empty);
                            Sys_User added = BLLInstance.CreateSys_User().GetModel("tester");
                            Assert.NotNull(added);
                            // With only the online-declare box checked, the stored right value is
                            // 1.
                            Assert.Equal(1L, added.URight);
                            Assert.Contains(lv.Items.Cast<ListViewItem>(), i => i.Text == "tester");

                            ui.OnOtherForm = OnEditForm(edit =>
                            {
                                // In edit mode the name box is read-only, and the stored flags are
                                // loaded back into the checkboxes.
                                Assert.True(Field<TextBox>(edit, "txtUName").ReadOnly);
                                Assert.True(Field<CheckBox>(edit, "chkOnlineDeclare").Checked);
                                Field<TextBox>(edit, "txtRemark").Text = "second";
                                Field<CheckBox>(edit, "chkTaxAgent").Checked = true;
                                Call(edit, "btnOk_Click", edit, EventArgs.Empty);
                            });
                            // The edit button acts on the selected row, so tester is selected
                            // first.
                            Select(lv, "tester");
                            Call(view, "btnEdit_Click", view, EventArgs.Empty);
                            Sys_User edited = BLLInstance.CreateSys_User().GetModel("tester");
                            Assert.Equal("second", edited.URemark);
                            // Checking the tax-agent box combines 512 with the existing 1. An
                            // untouched password field leaves the stored password as it was.
                            Assert.Equal(1L | 512L, edited.URight);
                            Assert.Equal(added.UPassword, edited.UPassword);

                            Select(lv, "Admin");
                            Call(view, "btnDelete_Click", view, EventArgs.Empty);
                            // Deleting Admin is refused; the row stays, and the refusal text is
                            // checked at the end.
                            Assert.NotNull(BLLInstance.CreateSys_User().GetModel("Admin"));

                            Select(lv, "tester");
                            Call(view, "btnDelete_Click", view, EventArgs.Empty);
                            // The delete prompt is answered so the delete goes ahead, removing the
                            // user from both the table and the list.
                            Assert.Null(BLLInstance.CreateSys_User().GetModel("tester"));
                            Assert.DoesNotContain(lv.Items.Cast<ListViewItem>(), i => i.Text == "tester");
                        }
                    });
                }
                finally
                {
                    PublicInfo.Sys_User = savedUser;
                }
                // ui.Messages holds every message box text shown during the run; both the refusal
                // and the delete prompt must appear.
                Assert.Contains(ui.Messages, m => m.Contains("不能删除用户“Admin”"));
                Assert.Contains(ui.Messages, m => m.Contains("确定要删除用户“tester”吗"));
            }
        }
    }
}
