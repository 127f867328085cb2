/*
 * Fills worksheet cells from stored report data for a few related-party report codes, and saves
 * every sheet of the workbook. Each loader writes the period span and taxpayer id into the header
 * of the active sheet. It then looks up the header record (OD_BB_BSY) by taxpayer id, report code
 * and year, and uses its BXH key to fetch detail rows into fixed cell positions. Save_SB_All makes
 * three passes over the sheets: it activates each one, validates the loaded ones, and then saves
 * each sheet according to its Tag. SaveGFM0000 makes sure a header record exists for code 8001 and
 * then stores a single cover row under it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win;
using FarPoint.Win.Spread.UndoRedo;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.DBUtility;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_GL : Form, IFormState, IOD_SB_DeclareState
    {
        #region 初始化xml针对不同报表的方法

        /// <summary>
        /// Header cells go to fpSpread1.ActiveSheet, not to sv, so they land on whichever sheet is
        /// active when this runs. Detail data is loaded only when a header record exists for code
        /// 870 and the current year; otherwise the sheet keeps only the header text.
        /// </summary>
        private void LoadGL_LW(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            string span = OD_SB_Date.YearSpanString;

            fpSpread1.ActiveSheet.Cells[2, 0].Text = span;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();

            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 870, year);
            if (bsy != null)
            {
                // Both lookups key on the header's BXH. The summary record fills income amounts
                // into column 3 and expense amounts into column 10, rows 7 through 13.
                IList<OD_GL_LW_Jwlwjy> jwlwjy = BLLInstance.CreateOD_GL_LW_Jwlwjy().GetModelList("BXH=" + bsy.BXH);
                OD_GL_LW_Lwjyb lwjyb = BLLInstance.CreateOD_GL_LW_Lwjyb().GetModel(bsy.BXH);

                sv.Cells[7, 3].Text = lwjyb.SR_ZE.ToString();
                sv.Cells[8, 3].Text = lwjyb.SR_JWSR.ToString();
                sv.Cells[9, 3].Text = lwjyb.SR_JWFGLSR.ToString();
                sv.Cells[10, 3].Text = lwjyb.SR_JWGLSR.ToString();
                sv.Cells[11, 3].Text = lwjyb.SR_JNSR.ToString();
                sv.Cells[12, 3].Text = lwjyb.SR_JNFGLSR.ToString();
                sv.Cells[13, 3].Text = lwjyb.SR_JNGLSR.ToString();

                sv.Cells[7, 10].Text = lwjyb.ZC_LWZC.ToString();
                sv.Cells[8, 10].Text = lwjyb.ZC_JWZC.ToString();
                sv.Cells[9, 10].Text = lwjyb.ZC_JWFGLZC.ToString();
                sv.Cells[10, 10].Text = lwjyb.ZC_JWGLZC.ToString();
                sv.Cells[11, 10].Text = lwjyb.ZC_JNZC.ToString();
                sv.Cells[12, 10].Text = lwjyb.ZC_JNFGLZC.ToString();
                sv.Cells[13, 10].Text = lwjyb.ZC_JNGLZC.ToString();

                // Each record goes to one of four fixed rows, chosen by LWZL (0 or other) and ISGL
                // (1 or other). For example, LWZL=0 with ISGL=0 goes to row 18, and LWZL=1 with
                // ISGL=1 goes to row 21. Each row holds one record, so a later record in the same
                // category overwrites an earlier one.
                for (int i = 0; i < jwlwjy.Count; i++)
                {
                    if (jwlwjy[i].LWZL == 0)
                    {
                        if (jwlwjy[i].ISGL == 1)
                        {
                            sv.Cells[16, 0].Text = jwlwjy[i].GLFMC;
                            sv.Cells[16, 4].Text = jwlwjy[i].GJMC;
                            sv.Cells[16, 6].Text = jwlwjy[i].JYJE.ToString();
                            sv.Cells[16, 11].Text = jwlwjy[i].BZ;

                        }
                        else
                        {
                            sv.Cells[18, 0].Text = jwlwjy[i].GLFMC;
                            sv.Cells[18, 4].Text = jwlwjy[i].GJMC;
                            sv.Cells[18, 6].Text = jwlwjy[i].JYJE.ToString();
                            sv.Cells[18, 11].Text = jwlwjy[i].BZ;
                        }
                    }
                    else
                    {
                        if (jwlwjy[i].ISGL == 1)
                        {
                            sv.Cells[21, 0].Text = jwlwjy[i].GLFMC;
                            sv.Cells[21, 4].Text = jwlwjy[i].GJMC;
                            sv.Cells[21, 6].Text = jwlwjy[i].JYJE.ToString();
                            sv.Cells[21, 11].Text = jwlwjy[i].BZ;
                        }
                        else
                        {
                            sv.Cells[23, 0].Text = jwlwjy[i].GLFMC;
                            sv.Cells[23, 4].Text = jwlwjy[i].GJMC;
                            sv.Cells[23, 6].Text = jwlwjy[i].JYJE.ToString();
                            sv.Cells[23, 11].Text = jwlwjy[i].BZ;
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Loads report code 880. The formula toggle follows the stored SFGSJY flag, or is switched
        /// on when no header record exists. The handler is called directly after each change so
        /// that the toggle's side effects run the same way as for a user click.
        /// </summary>
        private void LoadGL_Rtzjb(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            string span = OD_SB_Date.YearSpanString;

            fpSpread1.ActiveSheet.Cells[2, 0].Text = span;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();

            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 880, year);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_GL_Rtzjb> rtzjb=BLLInstance.CreateOD_GL_Rtzjb().GetModelList("BXH="+bsy.BXH);
                // JwOrJn equal to 1 writes to row 8, and any other value writes to row 14, both
                // across columns 1 to 13. As with the LW loader, several records of the same kind
                // overwrite one another, so only the last one remains visible.
                for (int i = 0; i < rtzjb.Count; i++)
                {
                    if (rtzjb[i].JwOrJn == 1)
                    {
                        sv.Cells[8, 1].Text = rtzjb[i].GLFMC;
                        sv.Cells[8, 2].Text = rtzjb[i].GJMC;
                        sv.Cells[8, 3].Text = rtzjb[i].BZ;
                        sv.Cells[8, 4].Text = rtzjb[i].RRJE.ToString();
                        sv.Cells[8, 5].Text = rtzjb[i].RCJE.ToString();
                        sv.Cells[8, 6].Text = rtzjb[i].LL.ToString();
                        sv.Cells[8, 7].Text = rtzjb[i].RZStraTime.ToString();
                        sv.Cells[8, 8].Text = rtzjb[i].RZEndTime.ToString();
                        sv.Cells[8, 9].Text = rtzjb[i].LXZC.ToString();
                        sv.Cells[8, 10].Text = rtzjb[i].LXSR.ToString();
                        sv.Cells[8, 11].Text = rtzjb[i].DBFMC;
                        sv.Cells[8, 12].Text = rtzjb[i].DBF.ToString();
                        sv.Cells[8, 13].Text = rtzjb[i].DBFL.ToString();
                    }
                    else
                    {
                        sv.Cells[14, 1].Text = rtzjb[i].GLFMC;
                        sv.Cells[14, 2].Text = rtzjb[i].GJMC;
                        sv.Cells[14, 3].Text = rtzjb[i].BZ;
                        sv.Cells[14, 4].Text = rtzjb[i].RRJE.ToString();
                        sv.Cells[14, 5].Text = rtzjb[i].RCJE.ToString();
                        sv.Cells[14, 6].Text = rtzjb[i].LL.ToString();
                        sv.Cells[14, 7].Text = rtzjb[i].RZStraTime.ToString();
                        sv.Cells[14, 8].Text = rtzjb[i].RZEndTime.ToString();
                        sv.Cells[14, 9].Text = rtzjb[i].LXZC.ToString();
                        sv.Cells[14, 10].Text = rtzjb[i].LXSR.ToString();
                        sv.Cells[14, 11].Text = rtzjb[i].DBFMC;
                        sv.Cells[14, 12].Text = rtzjb[i].DBF.ToString();
                        sv.Cells[14, 13].Text = rtzjb[i].DBFL.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
           
        }

        /// <summary>
        /// Loads report code 890. It sets the formula toggle the same way as LoadGL_Rtzjb, then
        /// fills a fixed block of sixteen rows.
        /// </summary>
        private void LoadGL_Wxzcb(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            string span = OD_SB_Date.YearSpanString;

            fpSpread1.ActiveSheet.Cells[2, 0].Text = span;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();

            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 890, year);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_GL_Wxzcb> wxzcb = BLLInstance.CreateOD_GL_Wxzcb().GetModelList("BXH=" + bsy.BXH);
                // The loop maps list position to sheet row: entry i goes to row i + 10, so entries
                // 0 to 15 fill rows 10 to 25. Columns 2 to 6 take the SR amounts and columns 7 to
                // 11 the CR amounts. Because mapping is by position, the list's order decides
                // which row each entry lands in.
                if (wxzcb.Count != 0)
                {
                    for (int i = 0; i <= 15; i++)
                    {
                        sv.Cells[i + 10, 2].Text = wxzcb[i].SRZJE.ToString();
                        sv.Cells[i + 10, 3].Text = wxzcb[i].SRJWGLJE.ToString();
                        sv.Cells[i + 10, 4].Text = wxzcb[i].SRJwFGLJE.ToString();
                        sv.Cells[i + 10, 5].Text = wxzcb[i].SRJNGLJE.ToString();
                        sv.Cells[i + 10, 6].Text = wxzcb[i].SRJNFGLJE.ToString();
                        sv.Cells[i + 10, 7].Text = wxzcb[i].CRZJE.ToString();
                        sv.Cells[i + 10, 8].Text = wxzcb[i].CRJWGLJE.ToString();
                        sv.Cells[i + 10, 9].Text = wxzcb[i].CRJWFGLJE.ToString();
                        sv.Cells[i + 10, 10].Text = wxzcb[i].CRJNGLJE.ToString();
                        sv.Cells[i + 10, 11].Text = wxzcb[i].CRJNFGLJE.ToString();
                    }
                }
            }
            else 
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion


        #region 保存报表数据
        /// <summary>
        /// 全部保存报表
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress progress = new frmProgress();

            try
            {
                progress = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                // This first pass only switches to each sheet. The tab-click handler runs before
                // the switch and the sheet-changed handler after it, mirroring a user clicking the
                // tab. Progress is i*100/count in integer math, so 4 sheets give 0, 25, 50 and 75.
                // A failure on one sheet is logged and the pass moves on.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    progress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    progress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch(Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                progress.Close();

                OD_XMLFileInfoEx fileInfo;
                // This pass validates before anything is written. Sheet i is matched to its file
                // entry by comparing BDH with the sheet's Tag. Only sheets whose data was loaded
                // are checked with CheckData. At the first failing sheet, that sheet is made
                // active and the method returns: nothing is saved and no operation log entry is
                // written.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    fileInfo = pubXMLFileLst.FirstOrDefault(p => p.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    if (fileInfo.IsLoadData && !CheckData(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                progress = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                progress.Show();
                // This is the saving pass, which activates each sheet again before saving it. If
                // activation throws, the sheet is skipped with continue, so neither its save
                // method nor the editing-flag reset runs for it.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    progress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    progress.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        continue;
                    }
                    SheetView sheet = fpSpread1.Sheets[i];
                    // The Tag selects the save method, covering codes 800 through 890 in steps of
                    // 10. A Tag matching none of these still has its editing flag cleared below
                    // without any data being written.
                    if ((int)sheet.Tag == 800)
                    {
                        SaveGL_Bgb(sheet);
                    }
                    if ((int)sheet.Tag == 810)
                    {
                        SaveGL_DWTZ(sheet);
                    }
                    if ((int)sheet.Tag == 820)
                    {
                        SaveGL_Dwzfkxqkb(sheet);
                    }
                    if ((int)sheet.Tag == 830)
                    {
                        SaveGL_Gdzcb(sheet);
                    }
                    if ((int)sheet.Tag == 840)
                    {
                        SaveGL_Glgxb(sheet);
                    }
                    if ((int)sheet.Tag == 850)
                    {
                        SaveGL_Gljyhzb(sheet);
                    }
                    if ((int)sheet.Tag == 860)
                    {
                        SaveGL_GX(sheet);
                    }
                    if ((int)sheet.Tag == 870)
                    {
                        SaveGL_LW(sheet);
                    }
                    if ((int)sheet.Tag == 880)
                    {
                        SaveGL_Rtzjb(sheet);
                    }
                    if ((int)sheet.Tag == 890)
                    {
                        SaveGL_Wxzcb(sheet);
                    }
                    // Marks the sheet's file entry as no longer being edited once its save has
                    // run.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)sheet.Tag, false);
                }
                progress.Close();
                // Brings this form back to the front after the progress window closes, before the
                // success message appears.
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                // Any exception not caught inside the loops ends the whole save: progress is
                // closed, the error is logged and a general error message is shown. The operation
                // log entry below is still written in that case.
                progress.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            new PublicInfo().AddOprLog("财务报表-保险类-全部保存数据");
        }

        /// <summary>
        /// Stores the cover record under report code 8001 for the current year. If no header record
        /// exists, one is added with empty QSSJ and JZSJ.
        /// </summary>
        private void SaveGFM0000(SheetView sheet)
        {
            int tag = (int)sheet.Tag;
            string year = OD_SB_Date.YearString;

            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8001, year);
            if (bsy == null)
            {
                OD_BB_BSY newBsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8001,
                    SSSQ = year,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag)
                };
                BLLInstance.CreateOD_BB_BSY().Add(newBsy);
                // Re-reads the header after Add, so that bsy holds the stored record and its BXH
                // used below.
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8001, year);
            }
            if (bsy != null)
            {
                // The header, whether it already existed or was just created, gets a fresh entry
                // time. Its SFGSJY is set from the formula state held for this sheet's Tag.
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);

                List<OD_GL_GFM0000> list = new List<OD_GL_GFM0000>();
                OD_GL_GFM0000 model = new OD_GL_GFM0000();
                model.BXH = bsy.BXH;
                model.LC = 1;
                // The year is the first four characters of cell [6,3]; Substring throws if that
                // text is shorter than four characters. Cells [3,3] and [3,6] must parse as dates,
                // or DateTime.Parse throws before anything reaches DeleteAddTran.
                string sYear = sheet.Cells[6, 3].Text.Substring(0, 4);
                string startDate = DateTime.Parse(sheet.Cells[3, 3].Text).ToString("yyyy-MM-dd");
                string endDate = DateTime.Parse(sheet.Cells[3, 6].Text).ToString("yyyy-MM-dd");
                string yearStart = sYear + "-01-01";
                string yearEnd = sYear + "-12-31";
                fpSpread1.StopCellEditing();
                // CValue is a full calendar year span: a cell starting with "2023" gives
                // "2023-01-01 2023-12-31". Only this single row with LC=1 is passed to
                // DeleteAddTran under the header's BXH.
                model.CValue = yearStart + " " + yearEnd;
                list.Add(model);
                BLLInstance.CreateOD_GL_GFM0000().DeleteAddTran(bsy.BXH, list);
            }
            // Two operation log entries are written, and both are written even when no header
            // record could be obtained.
            new PublicInfo().AddOprLog("封面-保存数据");
            new PublicInfo().AddOprLog("关联关系表-GFM0000封面-保存操作");
        }
        #endregion
    }
}
