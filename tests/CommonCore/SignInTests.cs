/*
 * Drives the shell's sign-in form through real modal dialogs and checks what each sign-in leaves
 * behind: the dialog result, the messages UiRun recorded, the stored password hashes, PublicInfo's
 * signed-in user and the Sys_Log notes. Each test builds a UiRun, may hook frmSys_ChangePwd
 * through OnOtherForm, and calls ShowLogin, which queues an optional script behind the form's
 * Shown handling and can read the form after ShowDialog returns. Click fills the non-public name
 * box by reflection and calls the non-public OK handler directly, so no real keyboard or mouse
 * input is needed. The constructor and Dispose both run Reset, so PwdRem.xml and PublicInfo's user
 * and company never carry over from one test to the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Infrastructure.Shell;
using Pelbevio.eTax.SystemSetting.Forms;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.CommonCore
{
    /// <summary>
    /// The sign-in (the shell's frmLogin) as frmShell runs it: shown modally, its Shown handler's first-run check and its
    /// btnOk handler, against a copy of the starting database.
    /// </summary>
    public class SignInTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own copy; Dispose
        /// releases it only after Reset has run.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// PwdRem.xml beside the program. It is deleted before and after each test, and the
        /// empty-input test asserts that it was never created.
        /// </summary>
        private readonly string pwdRemFile = Path.Combine(Application.StartupPath, "PwdRem.xml");

        public SignInTests()
        {
            // Starts every test with no PwdRem.xml and no signed-in user or company, whatever an
            // earlier test left behind.
            Reset();
        }

        public void Dispose()
        {
            // Reset runs before the database copy goes, so PublicInfo's static state does not
            // outlive the test.
            Reset();
            db.Dispose();
        }

        private void Reset()
        {
            // File.Delete does nothing when the file is absent, so Reset needs no existence check.
            File.Delete(pwdRemFile);
            // PublicInfo is static, so the user set by one successful sign-in would otherwise be
            // visible to the next test's assertions.
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
        }

        /// <summary>Shows frmLogin modally; after its own Shown handler has run, runs script on the form's thread.</summary>
        private static DialogResult ShowLogin(UiRun ui, Action<frmLogin> script, Action<frmLogin> afterClose = null)
        {
            DialogResult result = DialogResult.None;
            ui.Run(() =>
            {
                frmLogin login = new frmLogin();
                if (script != null)
                {
                    // BeginInvoke queues the script onto the form's message loop. It therefore
                    // runs after every Shown handler, including frmLogin's own first-run check,
                    // has returned, and while ShowDialog's modal loop is pumping.
                    login.Shown += (s, e) => login.BeginInvoke(new Action(() => script(login)));
                }
                // Blocks until the form ends the dialog itself or a script closes it; a script
                // that does neither would leave the test waiting here.
                result = login.ShowDialog();
                if (afterClose != null)
                {
                    // Runs after ShowDialog has returned but while the form object can still be
                    // read, which lets the first-run test collect the name list the form loaded.
                    afterClose(login);
                }
            });
            return result;
        }

        /// <summary>
        /// txtUName and btnOk_Click are non-public while txtUPassword is not, hence the reflection;
        /// the handler gets a null sender. Call it on the form's thread, as ShowLogin's scripts
        /// are.
        /// </summary>
        internal static void Click(frmLogin login, string name, string password)
        {
            ((ComboBox)typeof(frmLogin).GetField("txtUName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(login)).Text = name;
            login.txtUPassword.Text = password;
            typeof(frmLogin).GetMethod("btnOk_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(login, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Admin as after the first run: its password no longer the default, so Shown asks nothing.</summary>
        internal static void SetAdminPassword(string password)
        {
            // Stores the MD5Service hash of the password, the same form the first-run test finds
            // after a change, so a later Click with this password matches.
            DbHelperSQL.ExecuteSql("update Sys_User set UPassword=@UPassword where UName=@UName",
                new SqlParameter("@UPassword", MD5Service.GetMD5FromString(password)), new SqlParameter("@UName", "Admin"));
        }

        private static List<string> LogNotes()
        {
            // Ordered by ID so the notes follow insert order, each formatted as "user:note" so the
            // tests can compare exact sequences.
            return DbHelperSQL.Query("select UName, LogNote from Sys_Log order by ID").Tables[0].Rows.Cast<DataRow>()
                .Select(r => r["UName"] + ":" + r["LogNote"]).ToList();
        }

        [Fact]
        public void FirstRunMakesAdminChangeDefaultPasswordThenSignsIn()
        {
            // Admin starts on its default password, so frmLogin's own Shown handler opens
            // frmSys_ChangePwd before any input; this test passes no script.
            UiRun ui = new UiRun();
            string currentPwd = null;
            bool currentEnabled = true;
            ui.OnOtherForm = f =>
            {
                frmSys_ChangePwd change = f as frmSys_ChangePwd;
                // A non-null currentPwd works as a once-only flag: only the first change form is
                // filled in and any later one is left alone.
                if (change == null || currentPwd != null)
                {
                    return;
                }
                // Read before anything is typed, to show that the form opened with the current
                // password already filled in and its box disabled.
                currentPwd = change.txtPwdCurrent.Text;
                currentEnabled = change.txtPwdCurrent.Enabled;
                change.txtPwdNew1.Text = "abcd1234";
                change.txtPwdNew2.Text = "abcd1234";
                // The OK click is queued behind the change form's own show handling, the same way
                // ShowLogin queues its scripts.
                change.BeginInvoke(new Action(() => typeof(frmSys_ChangePwd).GetMethod("btnOk_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(change, new object[] { null, EventArgs.Empty })));
            };
            List<string> users = null;

            // Shown's first-run flow alone has to end the dialog; afterClose only reads the name
            // list.
            DialogResult result = ShowLogin(ui, null, login =>
                users = ((ComboBox)typeof(frmLogin).GetField("txtUName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(login)).Items.Cast<string>().ToList());

            Assert.Equal(DialogResult.OK, result);
            Assert.Contains("Admin", users);
            Assert.Contains(ui.Messages, m => m.StartsWith("frmInfoMsg") && m.Contains("首次登陆，请设置密码"));
            // The change form was handed 1234 as the current password, in a box it disabled.
            Assert.Equal("1234", currentPwd);
            Assert.False(currentEnabled);
            Assert.Contains(ui.Messages, m => m.StartsWith("frmAskMsg") && m.Contains("当前系统日期为"));
            Assert.Equal(MD5Service.GetMD5FromString("abcd1234"),
                DbHelperSQL.GetSingle("select UPassword from Sys_User where UName='Admin'").ToString());
            Assert.Equal("Admin", PubMod.PublicInfo.Sys_User.UName);
            // Admin's rights come back as long.MaxValue, every bit below the sign bit set.
            Assert.Equal(long.MaxValue, PubMod.PublicInfo.Sys_User.URight);
            // The password change is logged before the sign-in, and nothing else is logged.
            Assert.Equal(new[] { "Admin:修改密码", "Admin:登陆成功" }, LogNotes());
        }

        [Fact]
        public void UserOnDefaultPasswordChangesItAndSignsInAsThatUser()
        {
            // Moves Admin off its default password so the Shown check asks nothing and the
            // script's click is the only sign-in.
            SetAdminPassword("abcd1234");
            // A second user whose stored hash is that of 1234, the value the first-run test found
            // for Admin; signing in with it is expected to open frmSys_ChangePwd.
            DbHelperSQL.ExecuteSql("insert into Sys_User(UName,UPassword,UIsDefault,URemark,URight) values(@UName,@UPassword,0,'',1)",
                new SqlParameter("@UName", "op"), new SqlParameter("@UPassword", MD5Service.GetMD5FromString("1234")));
            UiRun ui = new UiRun();
            ui.OnOtherForm = f =>
            {
                frmSys_ChangePwd change = f as frmSys_ChangePwd;
                // Every change form that opens is filled in, because this test expects only one.
                if (change == null)
                {
                    return;
                }
                change.txtPwdNew1.Text = "op5678";
                change.txtPwdNew2.Text = "op5678";
                change.BeginInvoke(new Action(() => typeof(frmSys_ChangePwd).GetMethod("btnOk_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(change, new object[] { null, EventArgs.Empty })));
            };

            DialogResult result = ShowLogin(ui, login => Click(login, "op", "1234"));

            Assert.Equal(DialogResult.OK, result);
            // The credentials were accepted before the change, so no wrong-credentials warning
            // appears.
            Assert.DoesNotContain(ui.Messages, m => m.Contains("用户名或密码不正确"));
            // The sign-in completes as op, not Admin, once the new password is saved.
            Assert.Equal("op", PubMod.PublicInfo.Sys_User.UName);
            Assert.Equal(MD5Service.GetMD5FromString("op5678"),
                DbHelperSQL.GetSingle("select UPassword from Sys_User where UName='op'").ToString());
        }

        [Fact]
        public void WrongPasswordIsRefusedAndTheFifthFailureEndsTheSignIn()
        {
            SetAdminPassword("abcd1234");
            UiRun ui = new UiRun();
            List<string> afterEach = new List<string>();

            DialogResult result = ShowLogin(ui, login =>
            {
                // All five clicks run inside one queued script, so the form can only return from
                // ShowDialog after the loop ends, even though the fifth click hides it.
                for (int i = 1; i <= 5; i++)
                {
                    Click(login, "Admin", "wrong" + i);
                    // Records, after each click, the number of messages so far, the text left in
                    // the password box and whether the form is visible.
                    afterEach.Add(string.Format("{0}|{1}|{2}", ui.Messages.Count, login.txtUPassword.Text, login.Visible));
                }
            });

            // frmShell kills the program when ShowDialog returns anything but OK; the fifth failure makes it return.
            Assert.NotEqual(DialogResult.OK, result);
            // Clicks 1 to 4 each add one warning (counts 1 to 4), clear the password box and leave
            // the form shown. Click 5 adds its warning plus the lockout warning (count 6) and
            // hides the form.
            Assert.Equal(new[] { "1||True", "2||True", "3||True", "4||True", "6||False" }, afterEach);
            Assert.All(ui.Messages.Take(5), m => Assert.Equal("frmWarnMsg: 用户名或密码不正确！", m));
            Assert.Equal("frmWarnMsg: 连续登录失败次数达到5次，请稍后重试。", ui.Messages[5]);
            // Each failure is logged once under the name that was typed, and the lockout adds no
            // note of its own.
            Assert.Equal(Enumerable.Repeat("Admin:登陆失败", 5), LogNotes());
        }

        [Fact]
        public void EmptyNameOrPasswordIsAskedForWithoutCheckingOrLogging()
        {
            SetAdminPassword("abcd1234");
            UiRun ui = new UiRun();
            List<DialogResult> afterEach = new List<DialogResult>();

            ShowLogin(ui, login =>
            {
                // A name made only of spaces is refused as missing.
                Click(login, "  ", "abcd1234");
                // A DialogResult still at None shows the click did not end the dialog.
                afterEach.Add(login.DialogResult);
                Click(login, "Admin", "");
                afterEach.Add(login.DialogResult);
                // Neither click ends the dialog, so the script closes the form to let ShowDialog
                // return.
                login.Close();
            });

            Assert.Equal(new List<DialogResult> { DialogResult.None, DialogResult.None }, afterEach);
            Assert.Equal(new[] { "frmWarnMsg: 请输入用户名。", "frmWarnMsg: 请输入密码。" }, ui.Messages);
            // Refused input reaches neither Sys_Log nor PwdRem.xml.
            Assert.Empty(LogNotes());
            Assert.False(File.Exists(pwdRemFile));
        }
    }
}
