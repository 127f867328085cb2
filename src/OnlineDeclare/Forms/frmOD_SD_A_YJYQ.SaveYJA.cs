/*
 * Saves the pages of an income-tax prepayment return from FarPoint sheets into storage, and
 * prepares some sheet cells and the form itself. Each Save method first finds or creates an
 * OD_BB_BSY header keyed by the company's NSRSBH, a fixed number (516 to 520) and the period in
 * pubSQ. It then refreshes the header's LRSJ and SFGSJY, builds one row model per form line
 * carrying the header's BXH and the line number LC, and passes the whole list to DeleteAddTran
 * before writing an operation log. The header must be stored, with its BXH readable, before any
 * rows are built, since every row points at it. SetJmCode fills a cell's drop-down from an XML
 * list, and the Load handler sets the title and hides panels and buttons.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    using BLL = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;
    /// <summary>
    /// 所得税A类月季报窗体
    /// </summary>
    public partial class frmOD_SD_A_YJYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// 保存数据所得税月季度预缴纳税申报表（A类）
        /// </summary>
        private void SaveOD_SD_YJA_ZB_YJNSSBB(SheetView sv)
        {
            // Ends any cell edit still in progress, so the values read below include what the user
            // was typing.
            fpSpread1.StopCellEditing();
            // The sheet's Tag must hold a boxed int or this cast throws; the number picks this
            // sheet's entry in pubXMLFileLst for Get_FormulaEn.
            int nZBBH = (int)sv.Tag;
            string sSQ = pubSQ;

            // Looks up the header for this company, this period and the fixed number 516; null
            // means nothing has been saved for it yet.
            OD_BB_BSY OD_BB_BSY = BLL.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 516, sSQ);
            if (OD_BB_BSY == null)
            {
                // A new header starts with JZSJ and QSSJ as empty strings and with the current
                // time and formula flag.
                OD_BB_BSY = new OD_BB_BSY
                                {
                                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                                    BDH = 516,
                                    SSSQ = sSQ,
                                    LRSJ = DateTime.Now,
                                    JZSJ = string.Empty,
                                    QSSJ = string.Empty,
                                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nZBBH)
                                };

                BLL.CreateOD_BB_BSY().Add(OD_BB_BSY);
                // Reads the record back after Add, so the BXH that the rows use below comes from
                // storage and not from the unsaved object.
                OD_BB_BSY = BLL.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 516, sSQ);
            }

            // If the header still cannot be read, the method returns without saving any rows and
            // without writing a log.
            if (OD_BB_BSY != null)
            {
                // An existing header gets a fresh time stamp and a recomputed SFGSJY on every
                // save, not only when it is first created.
                OD_BB_BSY.LRSJ = DateTime.Now;
                OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nZBBH);
                BLL.CreateOD_BB_BSY().Update(OD_BB_BSY);

                List<OD_SD_YJA_ZB_YJNSSBB> lstOD_SD_YJA_ZB_YJNSSBB = new List<OD_SD_YJA_ZB_YJNSSBB>();

                #region 第1行～第15行

                for (int i = 1; i <= 15; i++)
                {
                    OD_SD_YJA_ZB_YJNSSBB ob = new OD_SD_YJA_ZB_YJNSSBB();
                    ob.BXH = OD_BB_BSY.BXH;
                    ob.LC = i;

                    if (i == 1)
                    {
                        // Each coded choice follows one rule: a null value, the text "-1" or text
                        // that Convert.ToInt32 cannot parse is stored as -1. For example, "2"
                        // gives 2, while "abc" throws FormatException, which is caught and gives
                        // -1.
                        if (sv.Cells[3, 1].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[3, 1].Value.ToString() != "-1")
                                { ob.YJFS = Convert.ToInt32(sv.Cells[3, 1].Value.ToString()); }
                                else
                                { ob.YJFS = -1; }
                            }
                            catch
                            {
                                ob.YJFS = -1;
                            }
                        }
                        else
                        { ob.YJFS = -1; }

                        if (sv.Cells[4, 1].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[4, 1].Value.ToString() != "-1")
                                { ob.QYLX = Convert.ToInt32(sv.Cells[4, 1].Value.ToString()); }
                                else
                                { ob.QYLX = -1; }
                            }
                            catch
                            {
                                ob.QYLX = -1;
                            }
                        }
                        else
                        { ob.QYLX = -1; }

                        // Rows 30 and 31, columns 1 and 3, hold four more coded choices, saved
                        // with the same null, "-1" and parse-failure rule.
                        if (sv.Cells[30, 1].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[30, 1].Value.ToString() != "-1")
                                { ob.XXWLQY = Convert.ToInt32(sv.Cells[30, 1].Value.ToString()); }
                                else
                                { ob.XXWLQY = -1; }
                            }
                            catch
                            {
                                ob.XXWLQY = -1;
                            }
                        }
                        else
                        { ob.XXWLQY = -1; }

                        if (sv.Cells[30, 3].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[30, 3].Value.ToString() != "-1")
                                { ob.KJXZXQY = Convert.ToInt32(sv.Cells[30, 3].Value.ToString()); }
                                else
                                { ob.KJXZXQY = -1; }
                            }
                            catch
                            {
                                ob.KJXZXQY = -1;
                            }
                        }
                        else
                        { ob.KJXZXQY = -1; }

                        if (sv.Cells[31, 1].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[31, 1].Value.ToString() != "-1")
                                { ob.GXJSQY = Convert.ToInt32(sv.Cells[31, 1].Value.ToString()); }
                                else
                                { ob.GXJSQY = -1; }
                            }
                            catch
                            {
                                ob.GXJSQY = -1;
                            }
                        }
                        else
                        { ob.GXJSQY = -1; }

                        if (sv.Cells[31, 3].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[31, 3].Value.ToString() != "-1")
                                { ob.JSRGDYNSSX = Convert.ToInt32(sv.Cells[31, 3].Value.ToString()); }
                                else
                                { ob.JSRGDYNSSX = -1; }
                            }
                            catch
                            {
                                ob.JSRGDYNSSX = -1;
                            }
                        }
                        else
                        { ob.JSRGDYNSSX = -1; }

                        // These five amounts are parsed from the cells' displayed Text rather than
                        // their Value, and they are not skipped on "--".
                        ob.QMCYES = OD_DataConvert.GetDecimalFromCellText(sv.Cells[32, 1].Text);
                        ob.ZJGFTBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, 3].Text);
                        ob.CZJZFPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[25, 3].Text);
                        ob.QBFZJGFTBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, 3].Text);
                        ob.ZJGJYZTSCJYZNBMFTBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, 5].Text);

                        // BY1 keeps the trimmed text of row 2, column 3 as it is, with no parsing.
                        ob.BY1 = sv.Cells[2, 3].Text.Trim();
                    }

                    // A cell whose trimmed text contains "--" counts as not applicable, so BNLJJE
                    // keeps the model's default instead of being parsed.
                    if (!sv.Cells[i + 6, 6].Text.Trim().Contains("--"))
                    {
                        ob.BNLJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text);
                    }
                    lstOD_SD_YJA_ZB_YJNSSBB.Add(ob);
                }

                #endregion

                #region 第16行～第21行

                for (int i = 16; i <= 21; i++)
                {
                    OD_SD_YJA_ZB_YJNSSBB ob = new OD_SD_YJA_ZB_YJNSSBB();
                    ob.BXH = OD_BB_BSY.BXH;
                    ob.LC = i;
                    if (!sv.Cells[i + 7, 6].Text.Trim().Contains("--"))
                    {
                        ob.BNLJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 6].Text);
                    }
                    lstOD_SD_YJA_ZB_YJNSSBB.Add(ob);
                }

                #endregion

                // Passes the header key and the full list, including lines left at defaults, so
                // the stored rows are the 21 lines just built.
                BLL.CreateOD_SD_YJA_ZB_YJNSSBB().DeleteAddTran(OD_BB_BSY.BXH, lstOD_SD_YJA_ZB_YJNSSBB);
                // The log entry is written only after the rows have been handed to storage.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月季报A-主表所得税月（季）度预缴纳税申报表（A类）-保存数据");
            }
        }

        /// <summary>
        ///  保存数据免税收入、减计收入、所得减免等优惠明细表
        /// </summary>
        private void SaveOD_SD_YJA_MSJJSDJMYHMXB(SheetView sheet)
        {
            fpSpread1.StopCellEditing();
            // As on the main page, Tag must be a boxed int that selects this sheet's formula
            // entry.
            int nZBBH = (int)sheet.Tag;
            string sSQ = pubSQ;

            // Same find-or-create header step as the main page, keyed by the fixed number 517.
            OD_BB_BSY OD_BB_BSY = BLL.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 517, sSQ);
            if (OD_BB_BSY == null)
            {
                OD_BB_BSY = new OD_BB_BSY
                                {
                                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                                    BDH = 517,
                                    SSSQ = sSQ,
                                    LRSJ = DateTime.Now,
                                    JZSJ = string.Empty,
                                    QSSJ = string.Empty,
                                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nZBBH)
                                };

                BLL.CreateOD_BB_BSY().Add(OD_BB_BSY);
                // Reads the header back so the rows get the BXH from storage.
                OD_BB_BSY = BLL.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 517, sSQ);
            }

            if (OD_BB_BSY != null)
            {
                // Refreshes the time stamp and formula flag on every save.
                OD_BB_BSY.LRSJ = DateTime.Now;
                OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nZBBH);
                BLL.CreateOD_BB_BSY().Update(OD_BB_BSY);

                List<OD_SD_YJA_MSJJSDJMYHMXB> lstOD_SD_YJA_MSJJSDJMYHMXB = new List<OD_SD_YJA_MSJJSDJMYHMXB>();

                for (int i = 1; i <= 41; i++)
                {
                    OD_SD_YJA_MSJJSDJMYHMXB ob = new OD_SD_YJA_MSJJSDJMYHMXB();
                    ob.BXH = OD_BB_BSY.BXH;
                    ob.LC = i;
                    // Text containing "--" leaves BNLJJE at its default for that line.
                    if (!sheet.Cells[i + 3, 2].Text.Trim().Contains("--"))
                    {
                        ob.BNLJJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 2].Text);
                    }

                    lstOD_SD_YJA_MSJJSDJMYHMXB.Add(ob);
                }

                // Sends all 41 lines under the header's BXH in one call.
                BLL.CreateOD_SD_YJA_MSJJSDJMYHMXB().DeleteAddTran(OD_BB_BSY.BXH, lstOD_SD_YJA_MSJJSDJMYHMXB);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月季报A-免税收入、减计收入、所得减免等优惠明细表-保存数据");
            }
        }

        /// <summary>
        /// 保存数据减免所得税优惠明细表
        /// </summary>
        private void SaveOD_SD_YJA_JMSDSYHMXB(SheetView sheet)
        {
            // Commits the active cell edit before any value is read.
            fpSpread1.StopCellEditing();
            int nZBBH = (int)sheet.Tag;
            string sSQ = pubSQ;

            // Header lookup for the fixed number 519; the find, create and re-read steps match the
            // other pages.
            OD_BB_BSY OD_BB_BSY = BLL.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 519, sSQ);
            if (OD_BB_BSY == null)
            {
                OD_BB_BSY = new OD_BB_BSY
                                {
                                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                                    BDH = 519,
                                    SSSQ = sSQ,
                                    LRSJ = DateTime.Now,
                                    JZSJ = string.Empty,
                                    QSSJ = string.Empty,
                                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nZBBH)
                                };
                BLL.CreateOD_BB_BSY().Add(OD_BB_BSY);
                OD_BB_BSY = BLL.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 519, sSQ);
            }

            if (OD_BB_BSY != null)
            {
                OD_BB_BSY.LRSJ = DateTime.Now;
                OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nZBBH);
                BLL.CreateOD_BB_BSY().Update(OD_BB_BSY);

                List<OD_SD_YJA_JMSDSYHMXB> lstOD_SD_YJA_JMSDSYHMXB = new List<OD_SD_YJA_JMSDSYHMXB>();

                for (int i = 1; i <= 30; i++)
                {
                    OD_SD_YJA_JMSDSYHMXB ob = new OD_SD_YJA_JMSDSYHMXB();

                    ob.BXH = OD_BB_BSY.BXH;
                    ob.LC = i;

                    #region 第29行，需要保存1月份计入应纳税所得额合计的减免额、免征额百分比、本年累计金额

                    if (i == 29)
                    {
                        #region 1月份计入应纳税所得额合计的减免额

                        // Unlike the main page, this uses a direct (int) cast on the boxed Value.
                        // A value held as a double or a string throws InvalidCastException, which
                        // is caught and gives -1, the same as null or "-1".
                        if (sheet.Cells[32, 2].Value != null)
                        {
                            try
                            {
                                if (sheet.Cells[32, 2].Value.ToString() != "-1")
                                { ob.JZHMZ = (int)sheet.Cells[32, 2].Value; }
                                else
                                { ob.JZHMZ = -1; }
                            }
                            catch
                            {
                                ob.JZHMZ = -1;
                            }
                        }
                        else
                        { ob.JZHMZ = -1; }

                        #endregion

                        // JZFD is parsed from row 32, column 4 whatever that cell holds, with no
                        // "--" test.
                        ob.JZFD = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 4].Text);

                        if (!sheet.Cells[i + 3, 2].Text.Trim().Contains("--"))
                        {
                            ob.BNLJJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 5].Text);
                        }
                    }

                    #endregion

                    else
                    {
                        // Every line other than 29 only gets BNLJJE, under the same rule of
                        // testing column 2 and reading column 5.
                        if (!sheet.Cells[i + 3, 2].Text.Trim().Contains("--"))
                        {
                            ob.BNLJJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 5].Text);
                        }
                    }

                    lstOD_SD_YJA_JMSDSYHMXB.Add(ob);
                }

                BLL.CreateOD_SD_YJA_JMSDSYHMXB().DeleteAddTran(OD_BB_BSY.BXH, lstOD_SD_YJA_JMSDSYHMXB);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月季报A-减免所得税优惠明细表-保存数据");
            }
        }

        /// <summary>
        /// 保存数据固定资产加速折旧（扣除）优惠明细表
        /// </summary>
        private void SaveOD_SD_YJA_GDZCJSZJYHMXB(SheetView sheet)
        {
            fpSpread1.StopCellEditing();
            int nZBBH = (int)sheet.Tag;
            string sSQ = pubSQ;

            // Header lookup for the fixed number 518; this page saves five lines with six amounts
            // each.
            OD_BB_BSY OD_BB_BSY = BLL.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 518, sSQ);
            if (OD_BB_BSY == null)
            {
                OD_BB_BSY = new OD_BB_BSY
                                {
                                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                                    BDH = 518,
                                    SSSQ = sSQ,
                                    LRSJ = DateTime.Now,
                                    JZSJ = string.Empty,
                                    QSSJ = string.Empty,
                                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nZBBH)
                                };
                BLL.CreateOD_BB_BSY().Add(OD_BB_BSY);
                OD_BB_BSY = BLL.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 518, sSQ);
            }

            if (OD_BB_BSY != null)
            {
                OD_BB_BSY.LRSJ = DateTime.Now;
                OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nZBBH);
                BLL.CreateOD_BB_BSY().Update(OD_BB_BSY);

                List<OD_SD_YJA_GDZCJSZJYHMXB> lstOD_SD_YJA_GDZCJSZJYHMXB = new List<OD_SD_YJA_GDZCJSZJYHMXB>();

                for (int i = 1; i <= 5; i++)
                {
                    OD_SD_YJA_GDZCJSZJYHMXB ob = new OD_SD_YJA_GDZCJSZJYHMXB();

                    ob.BXH = OD_BB_BSY.BXH;
                    ob.LC = i;

                    // Each column is tested for "--" on its own, so one line can have some amounts
                    // parsed and others left at their defaults.
                    if (!sheet.Cells[i + 5, 2].Text.Trim().Contains("--"))
                    {
                        ob.ZCYZ =
                            OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text);
                    }

                    if (!sheet.Cells[i + 5, 3].Text.Trim().Contains("--"))
                    {
                        ob.ZZZJJE =
                            OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 3].Text);
                    }

                    if (!sheet.Cells[i + 5, 4].Text.Trim().Contains("--"))
                    {
                        ob.AZSSGDJSDYBZJJE =
                            OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text);
                    }

                    if (!sheet.Cells[i + 5, 5].Text.Trim().Contains("--"))
                    {
                        ob.XSJSZJYHJSDZJJE =
                            OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text);
                    }

                    if (!sheet.Cells[i + 5, 6].Text.Trim().Contains("--"))
                    {
                        ob.NSTJJE =
                            OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 6].Text);
                    }

                    if (!sheet.Cells[i + 5, 7].Text.Trim().Contains("--"))
                    {
                        ob.XSJSZJYHJE =
                            OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 7].Text);
                    }

                    lstOD_SD_YJA_GDZCJSZJYHMXB.Add(ob);
                }

                // Sends all five lines under the header's BXH.
                BLL.CreateOD_SD_YJA_GDZCJSZJYHMXB().DeleteAddTran(OD_BB_BSY.BXH, lstOD_SD_YJA_GDZCJSZJYHMXB);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月季报A-固定资产加速折旧(扣除)优惠明细表-保存数据");
            }
        }

        /// <summary>
        /// 保存数据汇总纳税分支机构分配表
        /// </summary>
        private void SaveOD_SD_YJA_FZJG_HZNSFZJGFPB(SheetView sv)
        {
            // This page reads every cell before StopCellEditing is called further down.
            int nZBBH = (int)sv.Tag;
            string sSQ = pubSQ;

            // Header lookup for the fixed number 520; this page stores two row tables under the
            // same BXH.
            OD_BB_BSY OD_BB_BSY = BLL.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 520, sSQ);
            if (OD_BB_BSY == null)
            {
                OD_BB_BSY = new OD_BB_BSY
                                {
                                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                                    BDH = 520,
                                    SSSQ = sSQ,
                                    LRSJ = DateTime.Now,
                                    QSSJ = string.Empty,
                                    JZSJ = string.Empty,
                                    SFGSJY =
                                        FpSOperater.Get_FormulaEn(pubXMLFileLst, nZBBH)
                                };
                BLL.CreateOD_BB_BSY().Add(OD_BB_BSY);

                OD_BB_BSY = BLL.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 520, sSQ);
            }

            if (OD_BB_BSY != null)
            {
                OD_BB_BSY.LRSJ = DateTime.Now;
                OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nZBBH);
                BLL.CreateOD_BB_BSY().Update(OD_BB_BSY);

                var lstOD_SD_YJA_FZJG_HZNSFZJGFPB1 = new List<OD_SD_YJA_FZJG_HZNSFZJGFPB1>();
                var lstOD_SD_YJA_FZJG_HZNSFZJGFPB2 = new List<OD_SD_YJA_FZJG_HZNSFZJGFPB2>();

                // The loop runs exactly once and builds the single summary row (LC = 1) from fixed
                // cells in rows 2 and 5.
                for (int i = 1; i <= 1; i++)
                {
                    var od = new OD_SD_YJA_FZJG_HZNSFZJGFPB1();
                    od.BXH = OD_BB_BSY.BXH;
                    od.LC = i;
                    // The name comes from row 2, column 1, while the id and the four amounts come
                    // from row 5, columns 0, 1, 3, 5 and 7.
                    od.ZJGMC = sv.Cells[2, 1].Text.Trim();
                    od.ZJGNSRSBH = sv.Cells[5, 0].Text.Trim();
                    od.YNSSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 1].Text);
                    od.ZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 3].Text);
                    od.ZJGCZJZFPSDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 5].Text);
                    od.FZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 7].Text);
                    lstOD_SD_YJA_FZJG_HZNSFZJGFPB1.Add(od);
                }

                // The number of branch rows is RowCount - nIndex - 5, starting at sheet row 8. For
                // example, RowCount 20 and nIndex 10 give 5 rows, read from rows 8 to 12; a result
                // of zero or less builds no rows.
                int nIndex = GetHZNSFZJGFPBIndex();
                for (int i = 1; i <= (sv.RowCount - nIndex - 5); i++)
                {
                    var od = new OD_SD_YJA_FZJG_HZNSFZJGFPB2();
                    od.BXH = OD_BB_BSY.BXH;
                    od.LC = i;
                    od.FZJGNSRSBH = sv.Cells[i + 7, 0].Text.Trim();
                    od.FZJGMC = sv.Cells[i + 7, 1].Text.Trim();
                    od.YYSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 2].Text);
                    od.ZGXC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 3].Text);
                    od.ZCZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 4].Text);
                    od.FPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 5].Text);
                    // FPSE is read from column 8, so columns 6 and 7 of a branch row are not
                    // saved.
                    od.FPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 8].Text);
                    lstOD_SD_YJA_FZJG_HZNSFZJGFPB2.Add(od);
                }

                fpSpread1.StopCellEditing();
                // The summary table is passed first and the branch table second, in two separate
                // calls with the same BXH; an empty branch list is still passed.
                BLL.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB1().DeleteAddTran(OD_BB_BSY.BXH,
                                                                      lstOD_SD_YJA_FZJG_HZNSFZJGFPB1);
                BLL.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB2().DeleteAddTran(OD_BB_BSY.BXH,
                                                                      lstOD_SD_YJA_FZJG_HZNSFZJGFPB2);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月季报A-汇总纳税分支机构分配表-保存数据");
            }
        }

        /// <summary>
        /// 设置减免相关的下拉菜单
        /// </summary>
        private void SetJmCode(SheetView sv, int inRow, int inCol, string inType, List<string> needCode)
        {
            // The file path is built from the application's start-up folder, so the XML must ship
            // beside the executable.
            var sFilePath = Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_ComLst.xml");
            var doc = new XmlDocument();
            // A null XmlResolver stops Load from fetching external resources such as a DTD named
            // in the file.
            doc.XmlResolver = null;
            doc.Load(sFilePath);
            var sLstCode = new List<string>();
            // The list container is taken as the document's second child node, for example the
            // root element after an XML declaration. Every child must be an element with Type,
            // Code and Name attributes, or the attribute access throws.
            foreach (XmlNode node in doc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    // Each entry is stored as its code and name joined by one space, for example
                    // "ABCDEFGHIJ Name".
                    sLstCode.Add(node.Attributes["Code"].Value.Trim() + " " + node.Attributes["Name"].Value.Trim());
                }
            }

            //筛选出需要下拉框体
            List<string> lstComCode = new List<string>();
            // The result follows the order of needCode first and the file order second; a code
            // listed twice in needCode adds its entries twice.
            for (int i = 0; i < needCode.Count; i++)
            {
                for (int j = 0; j < sLstCode.Count; j++)
                {
                    // Compares the first ten characters with the wanted code, so codes are matched
                    // at ten characters; an entry shorter than ten characters makes Substring
                    // throw.
                    if (sLstCode[j].Substring(0, 10) == needCode[i])
                    {
                        lstComCode.Add(sLstCode[j]);
                    }
                }
            }

            // lstComCode is never null here, so the cell always gets a combo box, which is empty
            // if nothing matched.
            if (lstComCode != null)
            {
                ComboBoxCellType cbc = new ComboBoxCellType();
                // ItemData and Items receive the same strings, so the stored value of a choice
                // equals its displayed "code name" text.
                cbc.ItemData = lstComCode.ToArray();
                cbc.Items = lstComCode.ToArray();
                // With Editable false the user can only pick from the list and cannot type free
                // text.
                cbc.Editable = false;
                sv.Cells[inRow, inCol].CellType = cbc;
            }
        }

        /// <summary>
        /// Sets the window title and layout when the form loads, before the user works with it.
        /// </summary>
        private void frmOD_SD_A_YJYQ_Load(object sender, EventArgs e)
        {
            Text = "所得税A类月季报";

            // Collapsing Panel2 shows only the first panel when the form opens.
            scTBSM.Panel2Collapsed = true;
            // Integer division runs before the multiplication, so a Height of 500 gives 500 / 3 =
            // 166, then 166 * 2 = 332.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            // The feedback and get-data buttons are hidden when the form opens.
            tsbFeedback.Visible = false;
            tsbGetData.Visible = false;
        }
    }
}
