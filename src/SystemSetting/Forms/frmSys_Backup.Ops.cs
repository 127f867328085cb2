/*
 * Backs up and restores the database file DB\eTaxDB.db in the startup folder. DoBeifen copies it
 * into PelbevioBack\DB under a folder the user picks, shows and stores that PelbevioBack path in
 * lblBeifenDir and StrUpBack, and copies Hsoftback.xml into the startup folder. DoHuifu opens its
 * folder dialog at StrUpBack and copies the chosen file back over the live one.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Pelbevio.eTax.SystemSetting.Forms
{
    /// <summary>
    /// 系统备份：确定按钮的备份、还原操作
    /// </summary>
    public partial class frmSys_Backup
    {
        /// <summary>
        /// 把程序目录下的DB\eTaxDB.db备份到用户选择的文件夹下的PelbevioBack\DB，并记录本次备份路径
        /// </summary>
        private void DoBeifen()
        {
            // Cancelling the dialog, or getting an empty path back, ends the backup before
            // anything is created or copied.
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK || folderBrowserDialog1.SelectedPath == "")
            {
                return;
            }
            string strBack = Path.Combine(folderBrowserDialog1.SelectedPath, "PelbevioBack");
            string strDBDest = Path.Combine(strBack, "DB");
            if (!Directory.Exists(strDBDest))
            {
                Directory.CreateDirectory(strDBDest);
            }
            // Example: choosing D:\Bak writes D:\Bak\PelbevioBack\DB\eTaxDB.db, overwriting any
            // earlier backup there.
            File.Copy(Path.Combine(Application.StartupPath, @"DB\eTaxDB.db"), Path.Combine(strDBDest, "eTaxDB.db"), true);
            lblBeifenDir.Text = strBack;
            MakeNodes(Path.Combine(strBack, "Hsoftback.xml"), strBack);
            // This reads strBack\Hsoftback.xml, the path just passed to MakeNodes, so the file
            // must exist there once MakeNodes returns or File.Copy throws.
            File.Copy(Path.Combine(strBack, "Hsoftback.xml"), Path.Combine(Application.StartupPath, "Hsoftback.xml"), true);
            StrUpBack = strBack;
        }

        /// <summary>
        /// 从用户选择的文件夹（其中或其DB子文件夹中有eTaxDB.db）还原程序目录下的DB\eTaxDB.db
        /// </summary>
        private void DoHuifu()
        {
            // The dialog opens at the last folder this form backed up to.
            folderBrowserDialog1.SelectedPath = StrUpBack;
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK || folderBrowserDialog1.SelectedPath == "")
            {
                return;
            }
            string strSrc = Path.Combine(folderBrowserDialog1.SelectedPath, "eTaxDB.db");
            // Either the PelbevioBack folder or its DB subfolder works; if neither holds the file,
            // File.Copy throws and nothing here catches it.
            if (!File.Exists(strSrc))
            {
                strSrc = Path.Combine(folderBrowserDialog1.SelectedPath, @"DB\eTaxDB.db");
            }
            File.Copy(strSrc, Path.Combine(Application.StartupPath, @"DB\eTaxDB.db"), true);
        }
    }
}
