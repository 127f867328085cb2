/*
 * Round trip through the backup form. DoBeifen copies DB\eTaxDB.db out to a unique temporary
 * folder. The file is then overwritten, and DoHuifu copies it back from the folder the next form
 * instance recalls. Both eTaxDB.db and Hsoftback.xml beside the program are moved aside during the
 * test and put back afterwards. The static PublicInfo user and company are swapped in and
 * restored, so the program folder and shared state end as they began. Each dialog run gets its own
 * UiRun, whose handler answers any other form with OK.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.SystemSetting.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Xunit;

namespace Pelbevio.eTax.Tests.SystemSetting
{
    /// <summary>frmSys_Backup (数据备份还原): DB\eTaxDB.db beside the program goes to the picked folder's
    /// PelbevioBack\DB and comes back from it. The folder dialog is answered OK with the path set on it.</summary>
    public class SysBackupTests
    {
        /// <summary>
        /// Every file the test touches beside the program is resolved against this folder.
        /// </summary>
        private static readonly string Home = Application.StartupPath;

        /// <summary>Moves a file beside the program out of the way (if there is one) and puts it back on Dispose.</summary>
        private sealed class Saved : IDisposable
        {
            /// <summary>
            /// file is the real path; keep is where any earlier content waits until Dispose.
            /// </summary>
            private readonly string file, keep;

            public Saved(string relative)
            {
                file = Path.Combine(Home, relative);
                keep = file + ".test-saved";
                // When no file exists nothing is moved, and Dispose just deletes whatever the test
                // created.
                if (File.Exists(file)) File.Move(file, keep);
            }

            public void Dispose()
            {
                // Deleting first keeps the Move back from failing on an existing target, and the
                // test's own file is dropped either way.
                if (File.Exists(file)) File.Delete(file);
                if (File.Exists(keep)) File.Move(keep, file);
            }
        }

        private static void Call(object target, string name)
        {
            // GetMethod returns null for an unknown name, so a misspelt handler fails the test
            // with a NullReferenceException.
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, null);
        }

        [Fact]
        public void BackupCopiesTheDbToThePickedFolderAndRestoreCopiesItBack()
        {
            // A GUID-named folder under the temp path is the picked destination, so runs never
            // share a folder.
            string pick = Path.Combine(Path.GetTempPath(), "etax-backup-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pick);
            // Remembered so the DB folder is deleted at the end only when this test created it.
            bool hadDbFolder = Directory.Exists(Path.Combine(Home, "DB"));
            Directory.CreateDirectory(Path.Combine(Home, "DB"));
            // The form reads the current user and company from these statics, so they are saved
            // here and restored in finally.
            Sys_User savedUser = PublicInfo.Sys_User;
            Sys_Comp savedComp = PublicInfo.Sys_Comp;
            using (new Saved(Path.Combine("DB", "eTaxDB.db")))
            using (new Saved("Hsoftback.xml"))
            {
                try
                {
                    PublicInfo.Sys_User = new Sys_User { UName = "admin" };
                    PublicInfo.Sys_Comp = new Sys_Comp { NSRSBH = "110101000000000" };
                    string db = Path.Combine(Home, "DB", "eTaxDB.db");
                    // File.Copy throws if the target exists; Saved has already moved any earlier
                    // DB file aside, so the copy succeeds.
                    File.Copy(Path.Combine(Home, "eTaxDB.db"), db);
                    byte[] original = File.ReadAllBytes(db);

                    // The backup is expected under PelbevioBack inside the picked folder, with the
                    // same DB subfolder layout.
                    string back = Path.Combine(pick, "PelbevioBack");
                    // Mono's FolderBrowserDialog shows the same form each time, so each dialog gets its own UiRun.
                    new UiRun { OnOtherForm = f => f.DialogResult = DialogResult.OK }.Run(() =>
                    {
                        using (frmSys_Backup frm = new frmSys_Backup())
                        {
                            FolderBrowserDialog dialog = (FolderBrowserDialog)typeof(frmSys_Backup)
                                .GetField("folderBrowserDialog1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
                            // With SelectedPath preset, the OK answer from OnOtherForm hands this
                            // folder to DoBeifen.
                            dialog.SelectedPath = pick;
                            Call(frm, "DoBeifen");
                            Assert.Equal(original, File.ReadAllBytes(Path.Combine(back, "DB", "eTaxDB.db")));
                        }
                    });

                    // Three junk bytes make the restore observable: only a real copy back brings
                    // the original bytes.
                    File.WriteAllBytes(db, new byte[] { 1, 2, 3 });
                    new UiRun { OnOtherForm = f => f.DialogResult = DialogResult.OK }.Run(() =>
                    {
                        using (frmSys_Backup frm = new frmSys_Backup())
                        {
                            // The form reads the last backup folder from Hsoftback.xml and opens the dialog there.
                            frm.GetType().GetMethod("frmSys_Backup_Shown", BindingFlags.Instance | BindingFlags.NonPublic)
                                .Invoke(frm, new object[] { frm, EventArgs.Empty });
                            // StrUpBack must equal the PelbevioBack folder the backup used, so the
                            // location carries over to a new form instance.
                            Assert.Equal(back, frm.StrUpBack);
                            Call(frm, "DoHuifu");
                        }
                    });
                    Assert.Equal(original, File.ReadAllBytes(db));
                }
                finally
                {
                    PublicInfo.Sys_User = savedUser;
                    PublicInfo.Sys_Comp = savedComp;
                    // A locked file during cleanup is ignored so it cannot hide the test's result.
                    try { Directory.Delete(pick, true); } catch (IOException) { }
                }
            }
            // Runs after both Saved blocks have put their files back; the folder is removed only
            // if it did not exist before.
            if (!hadDbFolder)
            {
                Directory.Delete(Path.Combine(Home, "DB"), true);
            }
        }
    }
}
