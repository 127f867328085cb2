/*
 * Handles the browse button in one cell of the fpSpread2 grid: the user picks a jpg, jpeg, rar or
 * zip file, which FtpUpload uploads under a new GUID-based name. On success, column 7 of the row
 * gets red status text, column 10 the uploaded name and column 9 the local source path, and a copy
 * is kept under the application's startup folder. On cancel or failure, column 7 is reset to black
 * status text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class AttachmentUploadForm2 : Form
    {
        private FarPoint.Win.Spread.FpSpread fpSpread2;

        void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // Ends any open cell edit first so the grid's pending value is committed before this
            // handler writes to the row's cells.
            fpSpread2.StopCellEditing();
            if (e.Column == 8 && e.Row == 2)
            {
                // The "N" format gives 32 hex digits with no hyphens, so the generated name
                // contains no separators.
                string szGUID = System.Guid.NewGuid().ToString("N");
                System.Windows.Forms.OpenFileDialog fileUp = new System.Windows.Forms.OpenFileDialog();
                string filepath = "";
                fileUp.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";
                int dotIndex = 0;
                string extenstion = string.Empty;
                string filename = string.Empty;
                if (fileUp.ShowDialog() == DialogResult.OK)
                {
                    filepath = fileUp.FileName;
                }
                else
                {
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
                    return;
                }
                dotIndex = fileUp.FileName.LastIndexOf('.');
                // The extension keeps its dot: for C:\scan.jpg, dotIndex points at the dot,
                // extenstion is ".jpg" and filename1 becomes the 32-digit GUID followed by ".jpg".
                extenstion = fileUp.FileName.Substring(dotIndex);
                string filename1 = szGUID + extenstion;
                bool blSuccess1 = FtpUpload.UploadFileByBW(fileUp.FileName, filename1);
                if (blSuccess1 == true)
                {
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 10].Text = filename1;
                    if (!System.IO.Directory.Exists(Application.StartupPath + "\\\\flzl_temp"))
                    {
                        System.IO.Directory.CreateDirectory(Application.StartupPath + "\\\\flzl_temp");
                    }
                    string sourceFileName = fileUp.FileName;
                    string destFileName = Application.StartupPath + "\\\\flzl_temp\\\\" + filename1;
                    bool overwrite = true;
                    // The local copy takes the same GUID name as the uploaded file, and overwrite
                    // replaces any earlier file of that name.
                    System.IO.File.Copy(sourceFileName, destFileName, overwrite);
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = sourceFileName;

                    MessageEx.ShowOkMsg("电子税务局系统提示：上传成功");
                }
                else
                {
                    MessageEx.ShowWarnMsg("电子税务局系统提示：上传失败");
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
                }
            }
        }
    }
}
