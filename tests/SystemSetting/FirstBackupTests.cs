/*
 * Sets up a new install: no company, Hsoftback.xml moved aside, and the database copied from the
 * shipped eTaxDB.db. It then calls the backup form's handlers by name. Every folder dialog is
 * answered through OnOtherForm, which finds the dialog through its form's private owner field and
 * fills in the folder variable. Between backup and restore, the database is overwritten with junk,
 * so only a real restore brings back the original bytes. The finally block puts the database, the
 * record file and the signed-in user back as they were.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.SystemSetting.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Xunit;

namespace Pelbevio.eTax.Tests.SystemSetting
{
    /// <summary>frmSys_Backup's 选择目录 buttons on a new install (no company yet, no Hsoftback.xml): the backup writes
    /// PelbevioBack with its Hsoftback.xml, and 还原 in the same window copies the database back.</summary>
    public class FirstBackupTests
    {
        private static readonly string Home = Application.StartupPath;

        [Fact]
        public void FirstBackupWithoutACompanyIsRestoredFromTheSameWindow()
        {
            string pick = Path.Combine(Path.GetTempPath(), "etax-first-backup-" + Guid.NewGuid().ToString("N"));
            string db = Path.Combine(Home, "DB", "eTaxDB.db"), record = Path.Combine(Home, "Hsoftback.xml");
            Directory.CreateDirectory(pick);
            Directory.CreateDirectory(Path.GetDirectoryName(db));
            // Null when no database existed, so cleanup deletes instead of restoring.
            byte[] savedDb = File.Exists(db) ? File.ReadAllBytes(db) : null;
            // Moved aside so the form sees no earlier backup record.
            if (File.Exists(record)) File.Move(record, record + ".test-saved");
            // The lambda captures this variable, so changing it later changes the folder the next
            // dialog receives.
            string folder = pick;
            // each 选择目录 opens its own FolderBrowserDialog: its form's owner is the dialog, which is given the folder
            UiRun ui = new UiRun
            {
                OnOtherForm = f =>
                {
                    // Forms without an owner field of FolderBrowserDialog type give null and are
                    // left alone.
                    FolderBrowserDialog dialog = f.GetType().GetField("owner", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(f) as FolderBrowserDialog;
                    if (dialog == null) return;
                    dialog.SelectedPath = folder;
                    f.DialogResult = DialogResult.OK;
                }
            };
            try
            {
                PublicInfo.Sys_User = new Sys_User { UName = "Admin" };
                // No company stands for an install with no company yet.
                PublicInfo.Sys_Comp = null;
                File.Copy(Path.Combine(Home, "eTaxDB.db"), db, true);
                byte[] original = File.ReadAllBytes(db);
                ui.Run(() =>
                {
                    using (frmSys_Backup frm = new frmSys_Backup())
                    {
                        // The Shown handler runs first, as it would when the form is displayed.
                        ModuleShell.Call(frm, "frmSys_Backup_Shown");
                        ModuleShell.Call(frm, "btnSelCompFile_Click");
                        // Three junk bytes replace the database, so only a real restore can make
                        // it match the original again.
                        File.WriteAllBytes(db, new byte[] { 1, 2, 3 });
                        // The restore dialog is given the PelbevioBack folder that the backup
                        // created.
                        folder = Path.Combine(pick, "PelbevioBack");
                        ModuleShell.Call(frm, "btnSelHuifuDir_Click");
                    }
                });
                Assert.Contains(ui.Messages, m => m.Contains("备份数据完毕"));
                Assert.Contains(ui.Messages, m => m.Contains("还原成功"));
                Assert.True(File.Exists(Path.Combine(pick, "PelbevioBack", "Hsoftback.xml")));
                Assert.Equal(original, File.ReadAllBytes(db));
                // The backup record must not be written under OnlineVerify.
                Assert.False(File.Exists(Path.Combine(Home, "OnlineVerify", "Hsoftback.xml")));
            }
            finally
            {
                PublicInfo.Sys_User = null;
                // Restores the earlier database, or removes the copy if none existed before the
                // test.
                if (savedDb != null) File.WriteAllBytes(db, savedDb); else File.Delete(db);
                if (File.Exists(record)) File.Delete(record);
                // Any record the test produced was deleted just above, so the original can move
                // back without a clash.
                if (File.Exists(record + ".test-saved")) File.Move(record + ".test-saved", record);
                try { Directory.Delete(pick, true); } catch (IOException) { }
            }
        }
    }
}
