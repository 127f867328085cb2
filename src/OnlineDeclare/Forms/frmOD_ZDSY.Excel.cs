/*
 * Handles two spreadsheet-control events and moves an Excel template out of and into the form.
 * Closing a combo editor on a sheet tagged 803 or 817 commits the edit and then calls setCpmcdm.
 * ExcelDownload writes an embedded .xls resource to a path the user picks. ExcelImport reads a
 * user-picked .xls with NPOI and copies a block of cells from its first worksheet into the
 * control's second sheet when that sheet is tagged 816. The import then either logs the operation
 * or reports the failure.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.Forms;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZDSY : Form, IFormState, IOD_SB_DeclareState
    {

        private void fpSpread1_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void fpSpread1_ComboCloseUp(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Ending the edit first means setCpmcdm sees the value just picked in the combo, not
            // the value from before the edit.
            this.fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            // The sheet's Tag must hold a boxed int; a null or non-int Tag makes this cast throw.
            if ((int)sv.Tag == 803)
            {
                setCpmcdm(sv);
            }
            if ((int)sv.Tag == 817)
            {
                setCpmcdm(sv);
            }
        }

        #region 重点税源 -导入、下载
        private void ExcelDownload()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 文件(*.xls)|*.xls";
            byte[] bytes = System.Text.Encoding.Default.GetBytes("重点税源企业税收信息表");
            sfd.FileName = sfd.Title = "重点税源企业税收信息表";
            // This replaces the bytes set above, so the file written is the embedded template
            // unchanged.
            bytes = Properties.Resources.ZDSY_SSXXB;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create overwrites any existing file at the chosen path.
                FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();
            }
        }

        private void ExcelImport()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel 文件(*.xls)|*.xls";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new System.IO.FileStream(ofd.FileName, FileMode.Open, FileAccess.Read);
                // HSSFWorkbook reads only the legacy binary .xls format, and it loads the whole
                // workbook, so the stream can be closed right after.
                HSSFWorkbook workbook = new HSSFWorkbook(fs);
                fs.Close();
                int count = this.fpSpread1.Sheets.Count;
                //报表数量
                int sheetCount = workbook.NumberOfSheets;

                Pelbevio.eTax.Common.Utility.frmProgress frmPro = new Pelbevio.eTax.Common.Utility.frmProgress();
                frmPro = new frmProgress() { ProValue = 0, Text = "正在导入报表..." };
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer division floors the percentage; with 3 sheets, pass i=1 gives 100/3
                    // = 33.
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // pubXMLFileLst needs at least as many entries as the control has sheets, or
                    // this indexing throws into the catch below.
                    frmPro.Text = string.Format("正在导入“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        this.fpSpread1_SheetTabClick(null, null);
                        // Every pass selects the second sheet, whatever i is.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[1];
                            if ((int)fpSpread1.ActiveSheet.Tag == 816)
                            {
                                HSSFSheet jzphSheet = workbook.GetSheetAt(0) as HSSFSheet;
                                if (jzphSheet != null)
                                {
                                    // Row and column indexes are shared between workbook and grid,
                                    // so rows 6–207 and columns 3–6 map cell for cell.
                                    for (int rInde = 6; rInde <= 207; rInde++)
                                    {
                                        // A row missing from the workbook gives null here; it and
                                        // its absent cells read as empty text.
                                        HSSFRow rowjzph = (HSSFRow)jzphSheet.GetRow(rInde);
                                        for (int cInde = 3; cInde <= 6; cInde++)
                                        {
                                            // Cells showing "--" keep their text and take no
                                            // imported value.
                                            if (fpSpread1.ActiveSheet.Cells[rInde, cInde].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[rInde, cInde].Text = HSSFOp.GetCellString(rowjzph, cInde);
                                            }
                                        }
                                    }
                                    PublicInfo pub = new PublicInfo();
                                    pub.AddOprLog("重点税源-税收信息表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    // A missing first worksheet ends the whole import, not just
                                    // this pass.
                                    return;
                                }
                            }
                       
                    }
                    catch (Exception ex)
                    {
                        // Any exception in a pass abandons the remaining sheets after it is logged
                        // and shown.
                        Log.Error(ex);
                        frmPro.Close();
                        MessageEx.ShowWarnMsg("导入失败：" + ex.Message);
                        return;
                    }
                }
                frmPro.Close();
            }
        }
        #endregion

    }
}
