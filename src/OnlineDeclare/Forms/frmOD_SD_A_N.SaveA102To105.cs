/*
 * Saves sheets of the spreadsheet control to the database, one method per sheet, all following the
 * same sequence. Each method finds or creates an OD_BB_BSY header keyed by the company's NSRSBH, a
 * fixed BDH code and the year string from OD_SB_Date. It then recomputes the header's SFGSJY with
 * FpSOperater.Get_FormulaEn and writes it back. It reads a fixed block of sheet rows into detail
 * objects numbered by LC from 1 and passes them, with the header's BXH, to that sheet's
 * DeleteAddTran. An operation log entry is written last, and only when a header was available.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// Stores a single-column sheet of 26 rows under BDH 40102010. The sheet passed in must
        /// hold its sub-number as a boxed int in Tag.
        /// </summary>
        private void SaveSheet102010(SheetView sv)
        {
            // The unboxing cast throws if Tag is null or not an int, and this happens before
            // anything is read or written. subNo is passed along with pubXMLFileLst to
            // Get_FormulaEn to produce SFGSJY.
            int subNo = (int)sv.Tag;
            string ssrq = OD_SB_Date.YearString;
            // The lookup is by company, BDH and year. Saving the same sheet again in the same year
            // therefore reuses the existing header and its BXH instead of creating another.
            OD_BB_BSY bbSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40102010, ssrq);
            if (bbSY == null)
            {
                // A header that is not yet stored is built with the current time as LRSJ, empty
                // QSSJ and JZSJ, and SFGSJY already computed.
                bbSY = new OD_BB_BSY { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 40102010, SSSQ = ssrq, LRSJ = DateTime.Now, QSSJ = string.Empty, JZSJ = string.Empty, SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, subNo) };
                BLLInstance.CreateOD_BB_BSY().Add(bbSY);
                // The header is read back after Add, and the stored record replaces the object
                // built above. Its BXH is the key given to every detail row below.
                bbSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40102010, ssrq);
            }
            // If the header still cannot be read back, the method ends quietly: no details are
            // saved and no log entry is written.
            if (bbSY != null)
            {
                // SFGSJY is recomputed and updated on every save, even straight after a fresh Add.
                // An existing header therefore always ends up with the current value.
                bbSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, subNo);
                BLLInstance.CreateOD_BB_BSY().Update(bbSY);
                List<OD_SD_A_N_102010> items = new List<OD_SD_A_N_102010>();
                // LC runs from 1 to 26 and the cell row is LC plus 2. For example, LC 1 reads row
                // 3 and LC 26 reads row 28, always in column 2.
                for (int i = 1; i <= 26; i++)
                {
                    OD_SD_A_N_102010 detail = new OD_SD_A_N_102010();
                    detail.BXH = bbSY.BXH;
                    detail.LC = i;
                    // Text is the cell's displayed text, so the amount stored is whatever the
                    // sheet shows, converted by GetDecimalFromCellText.
                    detail.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 2, 2].Text);
                    fpSpread1.StopCellEditing();
                    items.Add(detail);
                }
                // All 26 details, including rows left blank, go in one call together with the
                // header's BXH.
                BLLInstance.CreateOD_SD_A_N_102010().DeleteAddTran(bbSY.BXH, items);
                // The log goes through a newly constructed instance of the fully qualified
                // PublicInfo type. This is separate from the PublicInfo whose Sys_Comp supplies
                // NSRSBH.
                Pelbevio.eTax.Common.Public.PublicInfo public_log =new Pelbevio.eTax.Common.Public.PublicInfo();
                public_log.AddOprLog("企业所得税-年报A-金融企业收入明细表-保存数据");
            }
        }
        /// <summary>
        /// Follows the same header-then-details sequence as the method above, but for BDH 40102020,
        /// with 39 single-column rows.
        /// </summary>
        private void SaveSheet102020(SheetView sv)
        {
            int subNo = (int)sv.Tag;
            string ssrq = OD_SB_Date.YearString;

            // Uses the same company and year key as the other sheets, so only BDH tells this
            // header apart from theirs.
            OD_BB_BSY bbSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40102020, ssrq);
            if (bbSY == null)
            {
                bbSY = new OD_BB_BSY { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 40102020, SSSQ = ssrq,LRSJ = DateTime.Now,QSSJ = string.Empty,JZSJ = string.Empty ,SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, subNo)};
                BLLInstance.CreateOD_BB_BSY().Add(bbSY);
                bbSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40102020, ssrq);
            }
            if (bbSY != null)
            {
                bbSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, subNo);
                BLLInstance.CreateOD_BB_BSY().Update(bbSY);
                List<OD_SD_A_N_102020> items = new List<OD_SD_A_N_102020>();
                // Rows are read at LC plus 2, so LC 1 reads row 3 and LC 39 reads row 41, in
                // column 2.
                for (int i = 1; i <= 39; i++)
                {
                    OD_SD_A_N_102020 detail = new OD_SD_A_N_102020();
                    detail.BXH = bbSY.BXH;
                    detail.LC = i;
                    detail.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 2, 2].Text);
                    fpSpread1.StopCellEditing();
                    items.Add(detail);
                }
                // Sends all 39 details under the header's BXH in a single call.
                BLLInstance.CreateOD_SD_A_N_102020().DeleteAddTran(bbSY.BXH,items);
                Pelbevio.eTax.Common.Public.PublicInfo public_log = new Pelbevio.eTax.Common.Public.PublicInfo();
                public_log.AddOprLog("企业所得税-年报A-金融企业支出明细表-保存数据");
            }
        }
        /// <summary>
        /// Same sequence for BDH 40103000, with 28 single-column rows.
        /// </summary>
        private void SaveSheet103000(SheetView sv)
        {
            int subNo = (int)sv.Tag;
            string ssrq = OD_SB_Date.YearString;

            OD_BB_BSY bbSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40103000, ssrq);
            if (bbSY == null)
            {
                bbSY = new OD_BB_BSY { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 40103000, SSSQ = ssrq, LRSJ = DateTime.Now, QSSJ = string.Empty, JZSJ = string.Empty, SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, subNo) };
                BLLInstance.CreateOD_BB_BSY().Add(bbSY);
                bbSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40103000, ssrq);
            }
            if (bbSY != null)
            {
                bbSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, subNo);
                BLLInstance.CreateOD_BB_BSY().Update(bbSY);
                List<OD_SD_A_N_103000> items = new List<OD_SD_A_N_103000>();
                // With the offset of 2, LC 1 reads row 3 and LC 28 reads row 30.
                for (int i = 1; i <= 28; i++)
                {
                    OD_SD_A_N_103000 detail = new OD_SD_A_N_103000();
                    detail.BXH = bbSY.BXH;
                    detail.LC = i;
                    detail.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 2, 2].Text);
                    fpSpread1.StopCellEditing();
                    items.Add(detail);
                }
                // The list always holds 28 entries, whatever the sheet contains.
                BLLInstance.CreateOD_SD_A_N_103000().DeleteAddTran(bbSY.BXH, items);
                Pelbevio.eTax.Common.Public.PublicInfo public_log = new Pelbevio.eTax.Common.Public.PublicInfo();
                public_log.AddOprLog("企业所得税-年报A-事业单位、民间非营利组织收入、支出明细表-保存数据");
            }
        }
        /// <summary>
        /// Saves a six-column sheet under BDH 40104000. Its data starts two rows lower than in the
        /// single-column sheets because the row offset is 4.
        /// </summary>
        private void SaveSheet104000(SheetView sv)
        {
            int subNo = (int)sv.Tag;
            string ssrq = OD_SB_Date.YearString;

            OD_BB_BSY bbSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40104000, ssrq);
            if (bbSY == null)
            {
                bbSY = new OD_BB_BSY { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 40104000, SSSQ = ssrq, LRSJ = DateTime.Now, QSSJ = string.Empty, JZSJ = string.Empty, SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, subNo) };
                BLLInstance.CreateOD_BB_BSY().Add(bbSY);
                bbSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40104000, ssrq);
            }
            if (bbSY != null)
            {
                bbSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, subNo);
                BLLInstance.CreateOD_BB_BSY().Update(bbSY);
                List<OD_SD_A_N_104000> items = new List<OD_SD_A_N_104000>();
                // LC 1 reads row 5 and LC 26 reads row 30. Columns 2 to 7 fill XSFY, XSJW, GLFY,
                // GLJW, CWFY and CWJW, in that order.
                for (int i = 1; i <= 26; i++)
                {
                    OD_SD_A_N_104000 detail = new OD_SD_A_N_104000();
                    detail.BXH = bbSY.BXH;
                    detail.LC = i;
                    // A cell whose text is exactly "*" is stored as 0 without being converted. Any
                    // other text, including empty text, goes to GetDecimalFromCellText. The match
                    // is exact, so text such as " *" is converted instead.
                    if (sv.Cells[i + 4, 2].Text == "*")
                        detail.XSFY = 0;
                    else
                        detail.XSFY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 2].Text);
                    if (sv.Cells[i + 4, 3].Text == "*")
                        detail.XSJW = 0;
                    else
                        detail.XSJW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 3].Text);
                    if (sv.Cells[i + 4, 4].Text == "*")
                        detail.GLFY = 0;
                    else
                        detail.GLFY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 4].Text);
                    if (sv.Cells[i + 4, 5].Text == "*")
                        detail.GLJW = 0;
                    else
                        detail.GLJW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 5].Text);
                    if (sv.Cells[i + 4, 6].Text == "*")
                        detail.CWFY = 0;
                    else
                        detail.CWFY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 6].Text);
                    if (sv.Cells[i + 4, 7].Text == "*")
                        detail.CWJW = 0;
                    else
                        detail.CWJW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 7].Text);
                    fpSpread1.StopCellEditing();
                    items.Add(detail);
                }
                // Each of the 26 details carries all six values, with starred cells already set to
                // 0.
                BLLInstance.CreateOD_SD_A_N_104000().DeleteAddTran(bbSY.BXH, items);
                Pelbevio.eTax.Common.Public.PublicInfo public_log = new Pelbevio.eTax.Common.Public.PublicInfo();
                public_log.AddOprLog("企业所得税-年报A-期间费用明细表-保存数据");
            }
        }
        /// <summary>
        /// Saves a four-column sheet of 45 rows under BDH 40105000, with a row offset of 3.
        /// </summary>
        private void SaveSheet105000(SheetView sv)
        {
            int subNo = (int)sv.Tag;
            string ssrq = OD_SB_Date.YearString;

            OD_BB_BSY bbSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105000, ssrq);
            if (bbSY == null)
            {
                bbSY = new OD_BB_BSY { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 40105000, SSSQ = ssrq, LRSJ = DateTime.Now, QSSJ = string.Empty, JZSJ = string.Empty, SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, subNo) };
                BLLInstance.CreateOD_BB_BSY().Add(bbSY);
                bbSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105000, ssrq);
            }
            if (bbSY != null)
            {
                bbSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, subNo);
                BLLInstance.CreateOD_BB_BSY().Update(bbSY);
                List<OD_SD_A_N_105000> items = new List<OD_SD_A_N_105000>();
                // j always equals i, so the cell row is LC plus 3. LC 1 reads row 4 and LC 45
                // reads row 48.
                for (int i = 1; i <= 45; i++)
                {
                    int j = i;
                    OD_SD_A_N_105000 detail = new OD_SD_A_N_105000();
                    detail.BXH = bbSY.BXH;
                    detail.LC = i;
                    // The "*" check is applied to each column on its own. A starred ZZJE cell
                    // becomes 0 while SSJE, TZJE and TJJE in the same row are still converted.
                    if (sv.Cells[j + 3, 2].Text == "*")
                        detail.ZZJE = 0;
                    else
                        detail.ZZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 3, 2].Text);
                    if (sv.Cells[j + 3, 3].Text == "*")
                        detail.SSJE = 0;
                    else
                        detail.SSJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 3, 3].Text);
                    if (sv.Cells[j + 3, 4].Text == "*")
                        detail.TZJE = 0;
                    else
                        detail.TZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 3, 4].Text);
                    if (sv.Cells[j + 3, 5].Text == "*")
                        detail.TJJE = 0;
                    else
                        detail.TJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 3, 5].Text);
                    fpSpread1.StopCellEditing();
                    items.Add(detail);
                }
                // The 45 details, each with four amounts, go under the header's BXH in one call.
                BLLInstance.CreateOD_SD_A_N_105000().DeleteAddTran(bbSY.BXH, items);
                Pelbevio.eTax.Common.Public.PublicInfo public_log = new Pelbevio.eTax.Common.Public.PublicInfo();
                public_log.AddOprLog("企业所得税-年报A-纳税调整项目明细表-保存数据");
            }
        }
        /// <summary>
        /// Saves a two-column sheet of 29 rows under BDH 40105010, with a row offset of 3.
        /// </summary>
        private void SaveSheet105010(SheetView sv)
        {
            int subNo = (int)sv.Tag;
            string ssrq = OD_SB_Date.YearString;

            OD_BB_BSY bbSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105010, ssrq);
            if (bbSY == null)
            {
                bbSY = new OD_BB_BSY { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 40105010, SSSQ = ssrq, LRSJ = DateTime.Now, QSSJ = string.Empty, JZSJ = string.Empty, SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, subNo) };
                BLLInstance.CreateOD_BB_BSY().Add(bbSY);
                bbSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105010, ssrq);
            }
            if (bbSY != null)
            {
                bbSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, subNo);
                BLLInstance.CreateOD_BB_BSY().Update(bbSY);
                List<OD_SD_A_N_105010> items = new List<OD_SD_A_N_105010>();
                // LC 1 reads row 4 and LC 29 reads row 32. Column 2 fills SSJE and column 3 fills
                // NSTZJE.
                for (int i = 1; i <= 29; i++)
                {
                    int j = i;
                    OD_SD_A_N_105010 detail = new OD_SD_A_N_105010();
                    detail.BXH = bbSY.BXH;
                    detail.LC = i;
                    if (sv.Cells[j + 3, 2].Text == "*")
                        detail.SSJE = 0;
                    else
                        detail.SSJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 3, 2].Text);
                    if (sv.Cells[j + 3, 3].Text == "*")
                        detail.NSTZJE = 0;
                    else
                        detail.NSTZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 3, 3].Text);
                    fpSpread1.StopCellEditing();
                    items.Add(detail);
                }
                // All 29 details are sent together, with starred cells stored as 0.
                BLLInstance.CreateOD_SD_A_N_105010().DeleteAddTran(bbSY.BXH, items);
                Pelbevio.eTax.Common.Public.PublicInfo public_log = new Pelbevio.eTax.Common.Public.PublicInfo();
                public_log.AddOprLog("企业所得税-年报A-视同销售和房地产开发企业特定业务纳税调整明细表-保存数据");
            }
        }
        /// <summary>
        /// Saves a six-column sheet of 14 rows under BDH 40105020, with a row offset of 5.
        /// </summary>
        private void SaveSheet105020(SheetView sv)
        {
            int subNo = (int)sv.Tag;
            string ssrq = OD_SB_Date.YearString;

            OD_BB_BSY bbSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105020, ssrq);
            if (bbSY == null)
            {
                bbSY = new OD_BB_BSY { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 40105020, SSSQ = ssrq, LRSJ = DateTime.Now, QSSJ = string.Empty, JZSJ = string.Empty, SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, subNo) };
                BLLInstance.CreateOD_BB_BSY().Add(bbSY);
                bbSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105020, ssrq);
            }
            if (bbSY != null)
            {
                bbSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, subNo);
                BLLInstance.CreateOD_BB_BSY().Update(bbSY);
                List<OD_SD_A_N_105020> items = new List<OD_SD_A_N_105020>();
                // LC 1 reads row 6 and LC 14 reads row 19. Columns 2 to 7 fill HTJE, ZZJEBN,
                // ZZJELJ, SSJEBN, SSJELJ and NSTJJE.
                for (int i = 1; i <= 14; i++)
                {
                    OD_SD_A_N_105020 detail = new OD_SD_A_N_105020();
                    int j = i;
                    detail.BXH = bbSY.BXH;
                    detail.LC = i;
                    // As in the other sheets, exactly "*" yields 0 for that field only, and every
                    // other cell text is converted.
                    if (sv.Cells[j + 5, 2].Text == "*")
                        detail.HTJE = 0;
                    else
                        detail.HTJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 5, 2].Text);
                    if (sv.Cells[j + 5, 3].Text == "*")
                        detail.ZZJEBN = 0;
                    else
                        detail.ZZJEBN = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 5, 3].Text);
                    if (sv.Cells[j + 5, 4].Text == "*")
                        detail.ZZJELJ = 0;
                    else
                        detail.ZZJELJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 5, 4].Text);
                    if (sv.Cells[j + 5, 5].Text == "*")
                        detail.SSJEBN = 0;
                    else
                        detail.SSJEBN = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 5, 5].Text);
                    if (sv.Cells[j + 5, 6].Text == "*")
                        detail.SSJELJ = 0;
                    else
                        detail.SSJELJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 5, 6].Text);
                    if (sv.Cells[j + 5, 7].Text == "*")
                        detail.NSTJJE = 0;
                    else
                        detail.NSTJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 5, 7].Text);
                    fpSpread1.StopCellEditing();
                    items.Add(detail);
                }
                // The 14 details go under the header's BXH in one call.
                BLLInstance.CreateOD_SD_A_N_105020().DeleteAddTran(bbSY.BXH, items);
                Pelbevio.eTax.Common.Public.PublicInfo public_log = new Pelbevio.eTax.Common.Public.PublicInfo();
                public_log.AddOprLog("企业所得税-年报A-未按权责发生制确认收入纳税调整明细表-保存数据");
            }
        }
        /// <summary>
        /// Saves the widest sheet here, 10 rows by eleven columns, under BDH 40105030, with a row
        /// offset of 7.
        /// </summary>
        private void SaveSheet105030(SheetView sv)
        {
            int subNo = (int)sv.Tag;
            string ssrq = OD_SB_Date.YearString;

            OD_BB_BSY bbSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105030, ssrq);
            if (bbSY == null)
            {
                bbSY = new OD_BB_BSY { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 40105030, SSSQ = ssrq, LRSJ = DateTime.Now, QSSJ = string.Empty, JZSJ = string.Empty, SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, subNo) };
                BLLInstance.CreateOD_BB_BSY().Add(bbSY);
                bbSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105030, ssrq);
            }
            if (bbSY != null)
            {
                bbSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, subNo);
                BLLInstance.CreateOD_BB_BSY().Update(bbSY);
                List<OD_SD_A_N_105030> items = new List<OD_SD_A_N_105030>();
                // LC 1 reads row 8 and LC 10 reads row 17. Each row fills eleven fields from
                // columns 2 through 12, in the order they appear below.
                for (int i = 1; i <= 10; i++)
                {
                    OD_SD_A_N_105030 detail = new OD_SD_A_N_105030();
                    int j = i;
                    detail.BXH = bbSY.BXH;
                    detail.LC = i;
                    // Each column gets its own "*" check, so a row may mix zeroed and converted
                    // fields.
                    if (sv.Cells[j + 7, 2].Text == "*")
                        detail.CYZZJE = 0;
                    else
                        detail.CYZZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 7, 2].Text);
                    if (sv.Cells[j + 7, 3].Text == "*")
                        detail.CYSSJE = 0;
                    else
                        detail.CYSSJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 7, 3].Text);
                    if (sv.Cells[j + 7, 4].Text == "*")
                        detail.CYNSJE = 0;
                    else
                        detail.CYNSJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 7, 4].Text);
                    if (sv.Cells[j + 7, 5].Text == "*")
                        detail.CZKJCZ = 0;
                    else
                        detail.CZKJCZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 7, 5].Text);
                    if (sv.Cells[j + 7, 6].Text == "*")
                        detail.CZSSCZ = 0;
                    else
                        detail.CZSSCZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 7, 6].Text);
                    if (sv.Cells[j + 7, 7].Text == "*")
                        detail.CZCZTZZM = 0;
                    else
                        detail.CZCZTZZM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 7, 7].Text);
                    if (sv.Cells[j + 7, 8].Text == "*")
                        detail.CZCZTZJS = 0;
                    else
                        detail.CZCZTZJS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 7, 8].Text);
                    if (sv.Cells[j + 7, 9].Text == "*")
                        detail.CZKJQR = 0;
                    else
                        detail.CZKJQR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 7, 9].Text);
                    if (sv.Cells[j + 7, 10].Text == "*")
                        detail.CZSSJS = 0;
                    else
                        detail.CZSSJS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 7, 10].Text);
                    if (sv.Cells[j + 7, 11].Text == "*")
                        detail.CZNSTZ = 0;
                    else
                        detail.CZNSTZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 7, 11].Text);
                    // Column 12 is the last one read. It fills NSTZJE, a field name also used by
                    // the 105010 details.
                    if (sv.Cells[j + 7, 12].Text == "*")
                        detail.NSTZJE = 0;
                    else
                        detail.NSTZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 7, 12].Text);
                    fpSpread1.StopCellEditing();
                    items.Add(detail);
                }
                // Each of the ten details carries all eleven values when passed with the header's
                // BXH.
                BLLInstance.CreateOD_SD_A_N_105030().DeleteAddTran(bbSY.BXH, items);
                Pelbevio.eTax.Common.Public.PublicInfo public_log = new Pelbevio.eTax.Common.Public.PublicInfo();
                public_log.AddOprLog("企业所得税-年报A-投资收益纳税调整明细表-保存数据");
            }
        }
    }
}
