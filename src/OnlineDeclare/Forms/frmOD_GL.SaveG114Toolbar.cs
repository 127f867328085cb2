/*
 * Handles the toolbar and sheet events of a spreadsheet form that shows a set of report sheets,
 * each identified by the integer in its sheet Tag. Saving a sheet first looks up or creates a
 * header record keyed by taxpayer id, table number and year, then writes the sheet's rows as
 * detail records under that header's BXH. The bIsClickSheet flag links tab clicks, startup, sheet
 * selection and export to fpSpread1_ActiveSheetChanged, which reloads a sheet and resets the
 * toolbar only when the flag is set. Edits set a per-sheet editing mark in pubXMLFileLst; a
 * successful save clears it, and declaring is refused while any mark remains.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Interface;

using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 报表
    /// </summary>
    public partial class frmOD_GL : Form ,IFormState,IOD_SB_DeclareState
    {
        /// <summary>
        /// 保存关联关系表_G114020_跨国集团成员实体名单
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveG114020(SheetView sheet)
        {
            // The sheet Tag holds the table number (8019 for this sheet), which is used to fetch
            // this sheet's formula text for the header's SFGSJY field.
            int iFlag = (int)sheet.Tag;
            string strYear = OD_SB_Date.YearString;
            // Header records are looked up by taxpayer id, table number and year, so each table
            // has at most one header per year under this lookup.
            OD_BB_BSY objBSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 8019, strYear);
            if (objBSY == null)
            {
                OD_BB_BSY objBSYNew = new OD_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8019,
                    SSSQ = strYear,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty, JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iFlag)
                };
                // After inserting, the header is read back so that objBSY holds the stored record,
                // including the BXH that links the detail rows to it.
                BLLInstance.CreateOD_BB_BSY().Add(objBSYNew);
                objBSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 8019, strYear);
            }

            if (objBSY != null)
            {
                // SFGSJY is rewritten on every save, so an existing header also picks up the
                // sheet's current formula text.
                objBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iFlag);
                BLLInstance.CreateOD_BB_BSY().Update(objBSY);

                System.Collections.Generic.List<OD_GL_G114020> lstData = new System.Collections.Generic.List<OD_GL_G114020>();

                // Data starts at row 7 and the last row of the sheet is never read. LC numbers
                // rows from 1: with RowCount 10, rows 7 and 8 are saved as LC 1 and 2.
                for (int j = 7; j < (sheet.RowCount - 1); j++)
                {
                    OD_GL_G114020 obj = new OD_GL_G114020();

                    obj.LC = j - 6;
                    obj.BXH = objBSY.BXH;
                    // The country column stores the cell text followed by a space and the code
                    // looked up from the trimmed cell text; a name with no match in the country
                    // table is stored without a code.
                    var objCountry = BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sheet.Cells[j, 0].Text.Trim());
                    obj.GJ = sheet.Cells[j, 0].Text.Trim() + " ";
                    if (objCountry != null)
                    {
                        obj.GJ += objCountry.gjdm;
                    }
                    obj.GGJDCYSTMC = sheet.Cells[j, 1].Text.Trim();
                    obj.CYSTZCCLD = sheet.Cells[j, 2].Text.Trim();
                    // Columns 3 to 15 are check boxes and each follows the same rule: a value
                    // whose text is "true" in any case becomes "1", "false" becomes "0", and
                    // anything else, including a null value, becomes "-1". A boolean true gives
                    // "True", which lowercases to "true".
                    if (sheet.Cells[j, 3].Value != null)
                    {
                        try
                        {
                            if (sheet.Cells[j, 3].Value.ToString().ToLower() == "true")
                            {
                                obj.YF = "1";
                            }
                            else if (sheet.Cells[j, 3].Value.ToString().ToLower() == "false")
                            {
                                obj.YF = "0";
                            }
                            else
                            {
                                obj.YF = "-1";
                            }
                        }
                        catch (Exception)
                        {
                            // A failure while reading the cell value counts as an unknown state
                            // and is stored as "-1", not as false.
                            obj.YF = "-1";
                        }
                    }
                    else
                    {
                        obj.YF = "-1";
                    }
                    if (sheet.Cells[j, 4].Value != null)
                    {
                        try
                        {
                            if (sheet.Cells[j, 4].Value.ToString().ToLower() == "true")
                            {
                                obj.CYHGLWXZC = "1";
                            }
                            else if (sheet.Cells[j, 4].Value.ToString().ToLower() == "false")
                            {
                                obj.CYHGLWXZC = "0";
                            }
                            else
                            {
                                obj.CYHGLWXZC = "-1";
                            }
                        }
                        catch (Exception)
                        {
                            obj.CYHGLWXZC = "-1";
                        }
                    }
                    else
                    {
                        obj.CYHGLWXZC = "-1";
                    }
                    if (sheet.Cells[j, 5].Value != null)
                    {
                        try
                        {
                            if (sheet.Cells[j, 5].Value.ToString().ToLower() == "true")
                            {
                                obj.CG = "1";
                            }
                            else if (sheet.Cells[j, 5].Value.ToString().ToLower() == "false")
                            {
                                obj.CG = "0";
                            }
                            else
                            {
                                obj.CG = "-1";
                            }
                        }
                        catch (Exception)
                        {
                            obj.CG = "-1";
                        }
                    }
                    else
                    {
                        obj.CG = "-1";
                    }
                    if (sheet.Cells[j, 6].Value != null)
                    {
                        try
                        {
                            if (sheet.Cells[j, 6].Value.ToString().ToLower() == "true")
                            {
                                obj.SCZZ = "1";
                            }
                            else if (sheet.Cells[j, 6].Value.ToString().ToLower() == "false")
                            {
                                obj.SCZZ = "0";
                            }
                            else
                            {
                                obj.SCZZ = "-1";
                            }
                        }
                        catch (Exception)
                        {
                            obj.SCZZ = "-1";
                        }
                    }
                    else
                    {
                        obj.SCZZ = "-1";
                    }
                    if (sheet.Cells[j, 7].Value != null)
                    {
                        try
                        {
                            if (sheet.Cells[j, 7].Value.ToString().ToLower() == "true")
                            {
                                obj.XSSCYXHFX = "1";
                            }
                            else if (sheet.Cells[j, 7].Value.ToString().ToLower() == "false")
                            {
                                obj.XSSCYXHFX = "0";
                            }
                            else
                            {
                                obj.XSSCYXHFX = "-1";
                            }
                        }
                        catch (Exception)
                        {
                            obj.XSSCYXHFX = "-1";
                        }
                    }
                    else
                    {
                        obj.XSSCYXHFX = "-1";
                    }
                    if (sheet.Cells[j, 8].Value != null)
                    {
                        try
                        {
                            if (sheet.Cells[j, 8].Value.ToString().ToLower() == "true")
                            {
                                obj.XZGLHZCFW = "1";
                            }
                            else if (sheet.Cells[j, 8].Value.ToString().ToLower() == "false")
                            {
                                obj.XZGLHZCFW = "0";
                            }
                            else
                            {
                                obj.XZGLHZCFW = "-1";
                            }
                        }
                        catch (Exception)
                        {
                            obj.XZGLHZCFW = "-1";
                        }
                    }
                    else
                    {
                        obj.XZGLHZCFW = "-1";
                    }
                    if (sheet.Cells[j, 9].Value != null)
                    {
                        try
                        {
                            if (sheet.Cells[j, 9].Value.ToString().ToLower() == "true")
                            {
                                obj.XFGLFTGLW = "1";
                            }
                            else if (sheet.Cells[j, 9].Value.ToString().ToLower() == "false")
                            {
                                obj.XFGLFTGLW = "0";
                            }
                            else
                            {
                                obj.XFGLFTGLW = "-1";
                            }
                        }
                        catch (Exception)
                        {
                            obj.XFGLFTGLW = "-1";
                        }
                    }
                    else
                    {
                        obj.XFGLFTGLW = "-1";
                    }
                    if (sheet.Cells[j, 10].Value != null)
                    {
                        try
                        {
                            if (sheet.Cells[j, 10].Value.ToString().ToLower() == "true")
                            {
                                obj.JTNBRZ = "1";
                            }
                            else if (sheet.Cells[j, 10].Value.ToString().ToLower() == "false")
                            {
                                obj.JTNBRZ = "0";
                            }
                            else
                            {
                                obj.JTNBRZ = "-1";
                            }
                        }
                        catch (Exception)
                        {
                            obj.JTNBRZ = "-1";
                        }
                    }
                    else
                    {
                        obj.JTNBRZ = "-1";
                    }
                    if (sheet.Cells[j, 11].Value != null)
                    {
                        try
                        {
                            if (sheet.Cells[j, 11].Value.ToString().ToLower() == "true")
                            {
                                obj.JRFW = "1";
                            }
                            else if (sheet.Cells[j, 11].Value.ToString().ToLower() == "false")
                            {
                                obj.JRFW = "0";
                            }
                            else
                            {
                                obj.JRFW = "-1";
                            }
                        }
                        catch (Exception)
                        {
                            obj.JRFW = "-1";
                        }
                    }
                    else
                    {
                        obj.JRFW = "-1";
                    }
                    if (sheet.Cells[j, 12].Value != null)
                    {
                        try
                        {
                            if (sheet.Cells[j, 12].Value.ToString().ToLower() == "true")
                            {
                                obj.BX = "1";
                            }
                            else if (sheet.Cells[j, 12].Value.ToString().ToLower() == "false")
                            {
                                obj.BX = "0";
                            }
                            else
                            {
                                obj.BX = "-1";
                            }
                        }
                        catch (Exception)
                        {
                            obj.BX = "-1";
                        }
                    }
                    else
                    {
                        obj.BX = "-1";
                    }
                    if (sheet.Cells[j, 13].Value != null)
                    {
                        try
                        {
                            if (sheet.Cells[j, 13].Value.ToString().ToLower() == "true")
                            {
                                obj.CYGFHQTQYGJ = "1";
                            }
                            else if (sheet.Cells[j, 13].Value.ToString().ToLower() == "false")
                            {
                                obj.CYGFHQTQYGJ = "0";
                            }
                            else
                            {
                                obj.CYGFHQTQYGJ = "-1";
                            }
                        }
                        catch (Exception)
                        {
                            obj.CYGFHQTQYGJ = "-1";
                        }
                    }
                    else
                    {
                        obj.CYGFHQTQYGJ = "-1";
                    }
                    if (sheet.Cells[j, 14].Value != null)
                    {
                        try
                        {
                            if (sheet.Cells[j, 14].Value.ToString().ToLower() == "true")
                            {
                                obj.FYYQY = "1";
                            }
                            else if (sheet.Cells[j, 14].Value.ToString().ToLower() == "false")
                            {
                                obj.FYYQY = "0";
                            }
                            else
                            {
                                obj.FYYQY = "-1";
                            }
                        }
                        catch (Exception)
                        {
                            obj.FYYQY = "-1";
                        }
                    }
                    else
                    {
                        obj.FYYQY = "-1";
                    }
                    if (sheet.Cells[j, 15].Value != null)
                    {
                        try
                        {
                            if (sheet.Cells[j, 15].Value.ToString().ToLower() == "true")
                            {
                                obj.QT = "1";
                            }
                            else if (sheet.Cells[j, 15].Value.ToString().ToLower() == "false")
                            {
                                obj.QT = "0";
                            }
                            else
                            {
                                obj.QT = "-1";
                            }
                        }
                        catch (Exception)
                        {
                            obj.QT = "-1";
                        }
                    }
                    else
                    {
                        obj.QT = "-1";
                    }

                    // Every row in range is added, even when all its cells are blank: that row
                    // gets an empty name, empty fields and "-1" in each check column.
                    lstData.Add(obj);
                }

                // Ends any cell edit still open in the control before the collected rows go to the
                // data layer.
                fpSpread1.StopCellEditing();

                // The header's BXH and the complete row list are passed to DeleteAddTran, so the
                // rows for this header are written as one set on each save.
                BLLInstance.CreateOD_GL_G114020().DeleteAddTran(objBSY.BXH, lstData);
            }

            // The operation log entry is written even when no header could be read back and
            // nothing was saved.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G114020跨国集团成员实体名单-保存操作");
        }

        /// <summary>
        /// 保存关联关系表_G114030_附加说明表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveG114030(SheetView sheet)
        {
            // Same header handling as the member entity list, with table number 8020.
            int iFlag = (int)sheet.Tag;
            string strYear = OD_SB_Date.YearString;
            OD_BB_BSY objBSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 8020, strYear);
            if (objBSY == null)
            {
                OD_BB_BSY objBSYNew = new OD_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8020,
                    SSSQ = strYear,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iFlag)
                };
                BLLInstance.CreateOD_BB_BSY().Add(objBSYNew);
                objBSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 8020, strYear);
            }

            if (objBSY != null)
            {
                // This sheet is a single free-text form, so exactly one detail record is built and
                // its line number is always 1.
                int rowIndex = 0;

                objBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iFlag);
                BLLInstance.CreateOD_BB_BSY().Update(objBSY);

                System.Collections.Generic.List<OD_GL_G114030> lstData = new System.Collections.Generic.List<OD_GL_G114030>();

                OD_GL_G114030 obj = new OD_GL_G114030();
                // Group name, fiscal year and the note are read from fixed cells in column 0 at
                // rows 2, 3 and 5.
                obj = new OD_GL_G114030()
                {
                    LC = rowIndex + 1,
                    BXH = objBSY.BXH,
                    KGQYJTMC = sheet.Cells[2, 0].Text.Trim(),
                    KJND = sheet.Cells[3, 0].Text.Trim(),
                    FJSM = sheet.Cells[5, 0].Text.Trim()
                };

                fpSpread1.StopCellEditing();

                lstData.Add(obj);

                BLLInstance.CreateOD_GL_G114030().DeleteAddTran(objBSY.BXH, lstData);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G114030附加说明表-保存操作");
        }

        /// <summary>
        /// 保存关联关系表_GL_板块
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveGL_Bgb(SheetView sheet)
        {

        }

        /// <summary>
        /// 保存关联关系表_GL_对外投资
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveGL_DWTZ(SheetView sheet)
        {
        }

        /// <summary>
        /// Maps a share type label to a code: 0 voting common shares, 1 non-voting common, 2
        /// preferred, 3 other equity-like capital. Any other text, including an empty string,
        /// returns -1, and a match needs the exact text.
        /// </summary>
        public int GetKind(string kind)
        {
            switch (kind)
            {
                case "有表决权的普通股": return 0;
                case "无表决权的普通股": return 1;
                case "优先股": return 2;
                case "他类似股份的权益性资本": return 3;
                default: return -1;
            }
        }

        /// <summary>
        /// 保存关联关系表_GL_Dwzfkxqkb
        /// </summary>
        /// <param name="sheet"></param>        
        private void SaveGL_Dwzfkxqkb(SheetView sheet)
        {
        }

        /// <summary>
        /// 保存关联关系表_GL_GDZCKGB
        /// </summary>
        /// <param name="sheet"></param>        
        private void SaveGL_Gdzcb(SheetView sheet)
        {
        }

        /// <summary>
        /// 保存关联关系表_GL_GLGXB
        /// </summary>
        /// <param name="sheet"></param>        
        private void SaveGL_Glgxb(SheetView sheet)
        {
        }

        /// <summary>
        /// 保存关联关系表_GL_GLJYHZB
        /// </summary>
        /// <param name="sheet"></param>        
        private void SaveGL_Gljyhzb(SheetView sheet)
        {
        }

        /// <summary>
        /// 保存关联关系表_GL_GX
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveGL_GX(SheetView sheet)
        {
        }

        /// <summary>
        /// 保存关联关系表_GL_LW
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveGL_LW(SheetView sheet)
        {
        }

        /// <summary>
        /// 保存关联关系表_GL_RTZJB
        /// </summary>
        /// <param name="sheet"></param>        
        private void SaveGL_Rtzjb(SheetView sheet)
        {
        }

        /// <summary>
        /// 保存关联关系表_GL_WXZCB
        /// </summary>
        /// <param name="sheet"></param>        
        private void SaveGL_Wxzcb(SheetView sheet)
        {
        }

        /// <summary>
        /// Form加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_Gl_Load(object sender, EventArgs e)
        {
            // The download module hides editing, declaring and feedback buttons. All other modules
            // hide the Excel download and import buttons, which fpSpread1_ActiveSheetChanged later
            // shows again for sheet 8010 only.
            switch (ModuleType)
            {
                case EnumModuleType.enumOD_SB_XZ:
                    {
                        tsbAddLine.Visible = false;
                        tsbDeleteLine.Visible = false;
                        tsbDeclare.Visible = false;
                        tsbFeedback.Visible = false;
                        break;
                    }
                default:
                    {
                        tsbExcelDownload.Visible = false;
                        tsbExcelImport.Visible = false;
                        break;
                    }
            }
            // Lets pending window messages run so the visibility changes are drawn before the
            // layout below is set.
            Application.DoEvents();

            // The fill-in notes panel starts collapsed, and its splitter is set to two thirds of
            // the height using integer division: a height of 301 gives 301 / 3 * 2 = 200.
            scTBSM.Panel2Collapsed = true;
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            // Feedback stays hidden whatever the module, overriding the switch above.
            tsbFeedback.Visible = false;
        }

        private void frmOD_GL_Shown(object sender, EventArgs e)
        {

            // The sheet list must be loaded before the spreadsheet is built from it.
            LoadOD_XMLFileInfo();

            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            // Sets the flag that fpSpread1_ActiveSheetChanged requires and then calls it, so the
            // first active sheet loads its data and toolbar state once the form is shown.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Ends the open cell edit first, so the checks and the save read the value just typed.
            fpSpread1.StopCellEditing();
            try
            {
                // Both checks must pass before anything is written; if either fails, the method
                // returns without a message or a log entry.
                if (!CheckDataBJ(fpSpread1.ActiveSheet))
                {
                    return;
                }
                if (!CheckData(fpSpread1.ActiveSheet))
                {
                    return;
                }
                // The active sheet's Tag chooses the save routine. Tag 8021 goes to SaveG112000QD,
                // and a Tag that matches none of these branches writes nothing but still reports
                // success.
                if ((int)fpSpread1.ActiveSheet.Tag == 8001)
                {
                    SaveGFM0000(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 8002)
                {
                    SaveG000000(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 8003)
                {
                    SaveG100000(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 8004)
                {
                    SaveG101000(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 8005)
                {
                    SaveG102000(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 8006)
                {
                    SaveG103000(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 8007)
                {
                    SaveG104000(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 8008)
                {
                    SaveG105000(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 8009)
                {
                    SaveG106000(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 8010)
                {
                    SaveG107000(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 8011)
                {
                    SaveG108000(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 8012)
                {
                    SaveG109000(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 8013)
                {
                    SaveG110000(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 8014)
                {
                    SaveG111000(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 8015)
                {
                    SaveG112000(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 8021)
                {
                    SaveG112000QD(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 8016)
                {
                    SaveG113010(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 8017)
                {
                    SaveG113020(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 8018)
                {
                    SaveG114010(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 8019)
                {
                    SaveG114020(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 8020)
                {
                    SaveG114030(fpSpread1.ActiveSheet);
                }
                 
                 
                // The editing mark is cleared only after the save routine has returned without an
                // exception, so a failed save still counts as unsaved for declaring.
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                // Any exception from the checks or the save is logged and shown as a general
                // error, and the sheet keeps its editing mark.
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
             
            // Runs after both success and failure, so every save attempt is logged.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联业务往来-保存数据");
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Clearing is allowed only when FxIfCanEditMsg approves editing for this tax category;
            // otherwise nothing changes.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_SZLB.enumOD_SB_SZLB_GL))
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // Only the active sheet is cleared. Its editing mark is not changed here, so after
                // the clear the sheet shows as unsaved only if a later edit sets the mark.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is blocked while any sheet still has its editing mark, so every change
            // must be saved first.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            // The sheet list is given to both helpers before the declare dialog opens, so the
            // dialog works with the current set of sheets.
            OD_SB_ExtractCheck.getXMLlist(pubXMLFileLst);
            SB_PackData_GL.getXMLlistGL(pubXMLFileLst);

            frmOD_SB_Declare frm = new frmOD_SB_Declare();
            frm.EnumOD_SB_SZ = EnumOD_SB_SZLB.enumOD_SB_SZLB_GL;
            frm.ShowDialog();

            // Collects reports that are required but not saved, to list what still has to be
            // filled in.
            List<OD_SB_SBReport> reports = frm.LstReport.Where(t => (!t.IsSaved && t.IsMust)).ToList();
            if (reports.Count > 0)
            {
                dgvBXX.DataSource = reports;
                tcInfo.SelectedTab = tpBXX;
            }

            // If there are both missing reports and results, the results tab is selected last and
            // so is the one shown.
            if (frm.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            // The notes panel opens and its toggle button is checked only when there is something
            // to show.
            if (reports.Count > 0 || frm.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // Runs after the dialog closes so the sheets pick up any lock that declaring has set
            // for this category and year.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.enumOD_SB_SZLB_GL).ToString(), OD_SB_Date.YearString);
        }

        /// <summary>
        /// 反馈
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmOD_SB_Result frm = new frmOD_SB_Result();
            frm.ShowDialog();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // tmpXMLFileLst is only filled inside this method and is never read.
            IList<OD_XMLFileInfoEx> tmpXMLFileLst = new List<OD_XMLFileInfoEx>();

            frmOD_BB_SelEx frm = new frmOD_BB_SelEx(OD_SB_Date.YearString);
            // The current list is kept so a cancelled dialog can restore it; pubXMLFileLst is
            // replaced because LoadOD_XMLFileInfo fills the list the dialog edits.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();

            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.enumOD_SB_UISZDM_GLWLYWH_ALL;

            // On OK, the dialog's list becomes the form's list and the sheets are rebuilt from it
            // with false as the last argument, while startup used true.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> pubXMLFileInfoLstTmp = frm.pubXMLFileInfoLst;

                for (int i = 0; i < pubXMLFileInfoLstTmp.Count; i++)
                {
                    if (!pubXMLFileInfoLstTmp[i].IsVisible)
                    {
                        continue;
                    }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == pubXMLFileInfoLstTmp[i].OD_BB_BXX.BJC && pubXMLFileLst[i].IsVisible == false)
                        {
                            tmpXMLFileLst.Add(pubXMLFileInfoLstTmp[i]);
                            break;
                        }
                    }
                }
                pubXMLFileLst = pubXMLFileInfoLstTmp;

                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);

                // Sets the flag and triggers the change handler so the new active sheet loads its
                // data.
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                // On cancel the list from before the dialog is put back, and the sheets on screen
                // are left as they were.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Clears the text of every cell in the active sheet whose Tag string is "1", leaving all
        /// other cells alone.
        /// </summary>
        private void ClearData()
        {
            //Cells[i, j].Tag有用到
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                }
            }
            //刷新联动项目
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            // Moves the active cell one step down and right and then back, which returns it to
            // where it was and, per the comment above, refreshes the linked items.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Turns Enter into Tab, so pressing Enter moves to the next cell instead of the
                // default Enter action.
                SendKeys.SendWait("{Tab}");
            }
        }

        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Returns early unless bIsClickSheet is set, so changes of the active sheet made
            // without the flag do not reload data.
            if (fpSpread1.ActiveSheet == null || !(bIsClickSheet))
            {
                return;
            }
            // The flag is cleared before loading, so each tab click or explicit request causes one
            // reload.
            bIsClickSheet = false;

            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            // Data extraction is offered only on sheets 8003 and 8004.
            if ((int)fpSpread1.ActiveSheet.Tag == 8003 || (int)fpSpread1.ActiveSheet.Tag == 8004)
            {
                tsbExtract.Visible = true;
            }
            else
            {
                tsbExtract.Visible = false;
            }

            //8002,8003,8004,8013,8018,8019,8021表才能进行增行、删行
            if ((int)fpSpread1.ActiveSheet.Tag == 8003
                || (int)fpSpread1.ActiveSheet.Tag == 8002
                || (int)fpSpread1.ActiveSheet.Tag == 8004
                || (int)fpSpread1.ActiveSheet.Tag == 8013
                || (int)fpSpread1.ActiveSheet.Tag == 8018
                || (int)fpSpread1.ActiveSheet.Tag == 8019
                || (int)fpSpread1.ActiveSheet.Tag == 8021
                )
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }

            // tsbExport is set to visible in both branches, so the export button is shown for
            // every sheet.
            if ((int)fpSpread1.ActiveSheet.Tag == 8002)
            {
                tsbExport.Visible = true;
            }
            else
            {
                tsbExport.Visible = true;
            }

            // Excel import and download appear only on sheet 8010; this replaces the module-based
            // choice made at load time.
            if ((int)fpSpread1.ActiveSheet.Tag == 8010)
            {
                tsbExcelImport.Visible = true;
                tsbExcelDownload.Visible = true;
            }
            else
            {
                tsbExcelImport.Visible = false;
                tsbExcelDownload.Visible = false;
            }

            // Loads the stored data and the fill-in notes for the sheet's table number, then
            // reapplies the declaration lock for the category and year.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            string strYear = OD_SB_Date.YearString;

            FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumOD_SB_SZLB.enumOD_SB_SZLB_GL).ToString(), strYear);

            // Formulas are switched on each time a sheet is loaded, so the formula toggle and
            // automatic calculation start enabled on every sheet.
            tsbFormula.Checked = true;
            fpSpread1.ActiveSheet.AutoCalculation = true;
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Only sets the flag; the reload happens in fpSpread1_ActiveSheetChanged when the
            // control changes the active sheet.
            bIsClickSheet = true;
        }

        public bool IsEditing()
        {
            // Reports whether any sheet has its editing mark, from the same check that blocks
            // declaring.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any change typed into a cell marks the active sheet as being edited until a
            // successful save clears the mark.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frm = new frmProgress();
            frm.ProValue = 0;
            frm.Text = "正在保存报表...";
            try
            {
                frm.Show();
                // Each sheet is made active and loaded in turn, so every sheet holds its stored
                // data before the workbook is exported. The sheet index is also used to index
                // pubXMLFileLst for the progress caption.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress uses integer division: with 4 sheets it shows 0, 25, 50 and 75
                    // before the export.
                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // Sets bIsClickSheet so that fpSpread1_ActiveSheetChanged reloads this
                        // sheet and does not return at its guard.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A sheet that fails to load is logged and skipped, and the loop and the
                        // export continue.
                        Log.Error(ex);
                    }
                }
                frm.Close();
            }
            catch (Exception ex)
            {
                frm.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                // Only an error outside the per-sheet loads stops the export; afterwards the last
                // sheet stays active.
                return;
            }
            FpSOperater.ExportToExcel(fpSpread1, this.Text);

        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button's checked state drives the notes panel: checked shows it, unchecked
            // collapses it.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
    }
}
