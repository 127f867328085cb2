/*
 * Lets the user pick a local image or archive for a grid row, uploads it under a fresh name
 * through FtpUpload, and records the outcome in that row. On success it writes the stored name and
 * source path into the row and copies the file into a folder under the startup directory; on
 * cancel or failure it resets the status cell.
 */
using System;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Utility;
using System.Drawing;
using System.IO;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class AttachmentUploadForm : Form
    {

        private void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // Ends any open cell edit first, so typed values are committed before the row is
            // rewritten.
            fpSpread2.StopCellEditing();
            // Only the button in column 8 of rows 2 and 3 responds; other clicks do nothing.
            if (e.Column == 8 && (e.Row == 2 || e.Row == 3))
            {
                // The "N" format gives 32 hex digits without hyphens, so each click yields a new
                // stored name.
                string guid = Guid.NewGuid().ToString("N");
                OpenFileDialog dialog = new OpenFileDialog();
                string path = "";
                dialog.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";
                int lastcount = 0;
                string suffix = string.Empty;
                string bjName = string.Empty;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    path = dialog.FileName;
                }
                else
                {
                    // Cancelling marks the row not uploaded in black, replacing any earlier
                    // status.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                    return;
                }
                lastcount = dialog.FileName.LastIndexOf('.');
                // The suffix keeps its dot, e.g. "C:\a\scan.jpg" gives ".jpg", so the stored name
                // becomes the guid followed by ".jpg".
                suffix = dialog.FileName.Substring(lastcount);

                bjName = guid + suffix;
                bool isSuccess = FtpUpload.UploadFileByBW(dialog.FileName, bjName);
                if (isSuccess)
                {
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(255, 0, 0);
                    // Column 10 keeps the stored name and column 9 the original path.
                    fpSpread2.ActiveSheet.Cells[e.Row, 10].Text = bjName;
                    //到另存到本地文件夹
                    if (!Directory.Exists(Application.StartupPath + "\\\\flzl_temp"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\\\flzl_temp");
                    }
                    string sourceFilePath = dialog.FileName;
                    string destFilePath = Application.StartupPath + "\\\\flzl_temp" + "\\\\" + bjName;
                    // Passing true replaces an existing copy of the same name.
                    System.IO.File.Copy(sourceFilePath, destFilePath, true);
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = sourceFilePath;
                    MessageEx.ShowOkMsg("系统提示：上传成功");
                }
                else
                {
                    // Failure changes only column 7 and leaves columns 9 and 10 as they were.
                    MessageEx.ShowWarnMsg("系统提示：上传失败");
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                }
            }
        }
    }
}
