/*
 * Copies what the user entered in the income-tax declaration sheets of a FarPoint spread into
 * storage models and saves them. It also builds a code combo box for a cell and sets the form's
 * starting layout. Each save method takes the same steps: it commits any open cell edit and finds
 * or creates the OD_BB_BSY header for taxpayer NSRSBH, form number BDH and period pubSQ. It then
 * refreshes the header's LRSJ and SFGSJY, builds one model per line number from fixed cell
 * positions, and passes the list with the header's BXH to DeleteAddTran. Cell positions are fixed
 * to each sheet's layout, so moving a row or column in a sheet means changing the offsets here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJ : Form, eTax.Common.Interface.IFormState, ClassLib.IOD_SB_DeclareState, eTax.Common.Interface.IFinalGetData
    {
        #region 保存主表数据SaveOD_SD_YJA_ZB_YJNSSBB
        /// <summary>
        /// 保存主表数据
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_SD_YJA_ZB_YJNSSBB(SheetView sv)
        {
            // Ends any cell editor still open, so the value being typed is committed to the cell
            // before the reads below. Without it, the last edited cell would be saved with its old
            // value.
            this.fpSpread1.StopCellEditing();
            // The sheet's Tag must hold a boxed int page index, which picks this sheet's entry in
            // pubXMLFileLst for Get_FormulaEn. Any other Tag value makes the cast throw before
            // anything is saved.
            int ipageindex = (int)sv.Tag;
            string strsq = pubSQ;
            // The header is looked up by taxpayer NSRSBH, form number 516 and period strsq. The
            // Add and the re-read below use the same three values, so all three places must stay
            // in step.
            Model.OD_BB_BSY mod = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 516, strsq);
            if (mod == null)
            {
                // A missing header is created with empty JZSJ and QSSJ and the current time as
                // LRSJ.
                mod = new Model.OD_BB_BSY();
                mod.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                mod.BDH = 516;
                mod.SSSQ = strsq;
                mod.LRSJ = System.DateTime.Now;
                mod.JZSJ = string.Empty;
                mod.QSSJ = string.Empty;
                mod.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, ipageindex);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(mod);
                // Re-reads after Add, so the update and the BXH given to the detail rows come from
                // the stored record rather than from the local object.
                mod = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 516, strsq);
            }
            // If the record still can't be found, nothing is updated, no rows are saved and no log
            // entry is written.
            if (mod != null)
            {
                mod.LRSJ = System.DateTime.Now;
                // SFGSJY is recomputed on every save, not only when the header is created, so an
                // existing header also gets the current formula setting.
                mod.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, ipageindex);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(mod);
                // One model is built for each line number, so every save sends the full set of 21
                // lines, including blank ones.
                List<OD_SD_YJA_ZB_YJNSSBB> ModelLst = new List<OD_SD_YJA_ZB_YJNSSBB>();
                for (int i = 1; i <= 15; i++)
                {
                    OD_SD_YJA_ZB_YJNSSBB Model = new OD_SD_YJA_ZB_YJNSSBB();
                    Model.BXH = mod.BXH;
                    Model.LC = i;
                    if (i == 1)
                    {
                        // Choice cells are mapped to an int. A null value, the text "-1", or text
                        // that Convert.ToInt32 can't parse all give -1. For example, "2" gives 2,
                        // while "x" throws inside the try and gives -1. The same rule repeats
                        // below for QYLX, XXWLQY, KJXZXQY, GXJSQY and JSRGDYNSSX, each from its
                        // own cell.
                        if (sv.Cells[3, 1].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[3, 1].Value.ToString() != "-1")
                                {
                                    Model.YJFS = Convert.ToInt32(sv.Cells[3, 1].Value.ToString());
                                }
                                else
                                {
                                    Model.YJFS = -1;
                                }
                            }
                            catch
                            {
                                Model.YJFS = -1;
                            }
                        }
                        else
                        {
                            Model.YJFS = -1;
                        }
                        if (sv.Cells[4, 1].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[4, 1].Value.ToString() != "-1")
                                {
                                    Model.QYLX = Convert.ToInt32(sv.Cells[4, 1].Value.ToString());
                                }
                                else
                                {
                                    Model.QYLX = -1;
                                }
                            }
                            catch
                            {
                                Model.QYLX = -1;
                            }
                        }
                        else
                        {
                            Model.QYLX = -1;
                        }
                        if (sv.Cells[35, 5].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[35, 5].Value.ToString() != "-1")
                                {
                                    Model.XXWLQY = Convert.ToInt32(sv.Cells[35, 5].Value.ToString());
                                }
                                else
                                {
                                    Model.XXWLQY = -1;
                                }
                            }
                            catch
                            {
                                Model.XXWLQY = -1;
                            }
                        }
                        else
                        {
                            Model.XXWLQY = -1;
                        }
                        if (sv.Cells[30, 3].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[30, 3].Value.ToString() != "-1")
                                {
                                    Model.KJXZXQY = Convert.ToInt32(sv.Cells[30, 3].Value.ToString());
                                }
                                else
                                {
                                    Model.KJXZXQY = -1;
                                }
                            }
                            catch
                            {
                                Model.KJXZXQY = -1;
                            }
                        }
                        else
                        {
                            Model.KJXZXQY = -1;
                        }
                        if (sv.Cells[30, 1].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[30, 1].Value.ToString() != "-1")
                                {
                                    Model.GXJSQY = Convert.ToInt32(sv.Cells[30, 1].Value.ToString());
                                }
                                else
                                {
                                    Model.GXJSQY = -1;
                                }
                            }
                            catch
                            {
                                Model.GXJSQY = -1;
                            }
                        }
                        else
                        {
                            Model.GXJSQY = -1;
                        }
                        if (sv.Cells[31, 1].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[31, 1].Value.ToString() != "-1")
                                {
                                    Model.JSRGDYNSSX = Convert.ToInt32(sv.Cells[31, 1].Value.ToString());
                                }
                                else
                                {
                                    Model.JSRGDYNSSX = -1;
                                }
                            }
                            catch
                            {
                                Model.JSRGDYNSSX = -1;
                            }
                        }
                        else
                        {
                            Model.JSRGDYNSSX = -1;
                        }
                        // Gjxzhjzhy is set to 1 on every save, whatever the sheet holds.
                        Model.Gjxzhjzhy = 1;
                        // Counts and totals are read from the displayed Text rather than Value and
                        // parsed by GetDecimalFromCellText, so they depend on what the cell shows.
                        Model.Jccyrs = OD_DataConvert.GetDecimalFromCellText(sv.Cells[33, 1].Text);
                        Model.Jmcyrs = OD_DataConvert.GetDecimalFromCellText(sv.Cells[33, 5].Text);
                        Model.Jczcze = OD_DataConvert.GetDecimalFromCellText(sv.Cells[34, 1].Text);
                        Model.Jmzcze = OD_DataConvert.GetDecimalFromCellText(sv.Cells[34, 5].Text);
                        // The ratio fields come from column 3 of rows 24 to 26, plus cell [26, 5].
                        Model.ZJGFTBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, 3].Text);
                        Model.CZJZFPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[25, 3].Text);
                        Model.QBFZJGFTBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, 3].Text);
                        Model.ZJGJYZTSCJYZNBMFTBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, 5].Text);
                        // BY1 holds the trimmed text of cell [2, 3].
                        Model.BY1 = sv.Cells[2, 3].Text.Trim();
                        // A cell showing "--" is treated as not applicable, and BNLJJE is left
                        // unset rather than parsed.
                        if (!sv.Cells[i + 6, 6].Text.Trim().Contains("--"))
                        {
                            Model.BNLJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text);
                        }
                    }
                    if (!sv.Cells[i + 6, 6].Text.Trim().Contains("--"))
                    {
                        Model.BNLJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text);
                    }
                    ModelLst.Add(Model);
                }
                for (int i = 16; i <= 21; i++)
                {
                    OD_SD_YJA_ZB_YJNSSBB Model = new OD_SD_YJA_ZB_YJNSSBB();
                    Model.BXH = mod.BXH;
                    Model.LC = i;
                    if (!sv.Cells[i + 7, 6].Text.Trim().Contains("--"))
                    {
                        Model.BNLJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 6].Text);
                    }
                    ModelLst.Add(Model);
                }
                // All 21 line models go to DeleteAddTran together with the header's BXH, including
                // lines whose amount was left unset.
                BLLFactory.BLLInstance.CreateOD_SD_YJA_ZB_YJNSSBB().DeleteAddTran(mod.BXH, ModelLst);
                Pelbevio.eTax.Common.Public.PublicInfo pubinfo = new Pelbevio.eTax.Common.Public.PublicInfo();
                pubinfo.AddOprLog("企业所得税-月季报A-主表所得税月（季）度预缴纳税申报表（A类）-保存数据");
            }
        }
        #endregion
        #region 保存免税 减按计入收入 所得减免等优惠 明细表SaveOD_SD_YJA_MSJJSDJMYHMXB
        /// <summary>
        /// Saves the exemption and reduced-income detail sheet under form number 517, using the
        /// same find-or-create and update of the header as the main sheet. It sends 41 lines, each
        /// holding only an amount.
        /// </summary>
        private void SaveOD_SD_YJA_MSJJSDJMYHMXB(SheetView sheet)
        {
            this.fpSpread1.StopCellEditing();
            int ipageindex = (int)sheet.Tag;
            string strsq = pubSQ;
            Model.OD_BB_BSY mod = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 517, strsq);
            if (mod == null)
            {
                mod = new Model.OD_BB_BSY();
                mod.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                mod.BDH = 517;
                mod.SSSQ = strsq;
                mod.LRSJ = System.DateTime.Now;
                mod.JZSJ = string.Empty;
                mod.QSSJ = string.Empty;
                mod.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, ipageindex);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(mod);
                mod = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 517, strsq);
            }
            if (mod != null)
            {
                mod.LRSJ = System.DateTime.Now;
                mod.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, ipageindex);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(mod);
                List<OD_SD_YJA_MSJJSDJMYHMXB> ModelLst = new List<OD_SD_YJA_MSJJSDJMYHMXB>();
                // Line LC takes its amount from column 2 at sheet row LC + 3, so LC 1 reads row 4
                // and LC 41 reads row 44. A "--" cell leaves BNLJJE unset.
                for (int i = 1; i <= 41; i++)
                {
                    OD_SD_YJA_MSJJSDJMYHMXB Model = new OD_SD_YJA_MSJJSDJMYHMXB();
                    Model.BXH = mod.BXH;
                    Model.LC = i;
                    if (!sheet.Cells[i + 3, 2].Text.Trim().Contains("--"))
                    {
                        Model.BNLJJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 2].Text);
                    }
                    ModelLst.Add(Model);
                }
                BLLFactory.BLLInstance.CreateOD_SD_YJA_MSJJSDJMYHMXB().DeleteAddTran(mod.BXH, ModelLst);
                Pelbevio.eTax.Common.Public.PublicInfo pubinfo = new Pelbevio.eTax.Common.Public.PublicInfo();
                pubinfo.AddOprLog("企业所得税-月季报A-免税收入、减计收入、所得减免等优惠明细表-保存数据");
            }
        }
        #endregion
        #region 保存减免所得税优惠明细表SaveOD_SD_YJA_JMSDSYHMXB
        /// <summary>
        /// 保存减免所得税优惠明细表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveOD_SD_YJA_JMSDSYHMXB(SheetView sheet)
        {
            this.fpSpread1.StopCellEditing();
            int ipageindex = (int)sheet.Tag;
            string strsq = pubSQ;
            // Uses form number 519. The header's find-or-create, re-read and update follow the
            // same steps as the other save methods.
            Model.OD_BB_BSY mod = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 519, strsq);
            if (mod == null)
            {
                mod = new Model.OD_BB_BSY();
                mod.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                mod.BDH = 519;
                mod.SSSQ = strsq;
                mod.LRSJ = System.DateTime.Now;
                mod.JZSJ = string.Empty;
                mod.QSSJ = string.Empty;
                mod.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, ipageindex);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(mod);
                mod = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 519, strsq);
            }
            if (mod != null)
            {
                mod.LRSJ = System.DateTime.Now;
                mod.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, ipageindex);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(mod);
                List<OD_SD_YJA_JMSDSYHMXB> ModelLst = new List<OD_SD_YJA_JMSDSYHMXB>();
                for (int i = 1; i <= 30; i++)
                {
                    OD_SD_YJA_JMSDSYHMXB Model = new OD_SD_YJA_JMSDSYHMXB();
                    Model.BXH = mod.BXH;
                    Model.LC = i;
                    if (i == 29)
                    {
                        if (sheet.Cells[32, 2].Value != null)
                        {
                            try
                            {
                                if (sheet.Cells[32, 2].Value.ToString() != "-1")
                                {
                                    // The cell Value is cast directly to int?. A boxed value of
                                    // another type, such as a string, throws here and the catch
                                    // stores -1. Null and the text "-1" also give -1.
                                    Model.JZHMZ = (int?)sheet.Cells[32, 2].Value;
                                }
                                else
                                {
                                    Model.JZHMZ = -1;
                                }
                            }
                            catch
                            {
                                Model.JZHMZ = -1;
                            }
                        }
                        else
                        {
                            Model.JZHMZ = -1;
                        }
                        Model.JZFD = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 4].Text);
                        if (!sheet.Cells[i + 3, 2].Text.Trim().Contains("--"))
                        {
                            Model.BNLJJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 5].Text);
                        }
                    }
                    else
                    {
                        if (!sheet.Cells[i + 3, 2].Text.Trim().Contains("--"))
                        {
                            Model.BNLJJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 5].Text);
                        }
                    }
                    ModelLst.Add(Model);
                }
                BLLFactory.BLLInstance.CreateOD_SD_YJA_JMSDSYHMXB().DeleteAddTran(mod.BXH, ModelLst);
                Pelbevio.eTax.Common.Public.PublicInfo pubinfo = new Pelbevio.eTax.Common.Public.PublicInfo();
                pubinfo.AddOprLog("企业所得税-月季报A-减免所得税优惠明细表-保存数据");
            }
        }
        #endregion
        #region 保存固定资产加速折旧(扣除)优惠明细表 SaveOD_SD_YJA_GDZCJSZJYHMXB
        /// <summary>
        /// 保存固定资产加速折旧(扣除)优惠明细表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveOD_SD_YJA_GDZCJSZJYHMXB(SheetView sheet)
        {
            this.fpSpread1.StopCellEditing();
            int ipageindex = (int)sheet.Tag;
            string strsq = pubSQ;
            // Uses form number 518. The header handling matches the other save methods.
            Model.OD_BB_BSY mod = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 518, strsq);
            if (mod == null)
            {
                mod = new Model.OD_BB_BSY();
                mod.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                mod.BDH = 518;
                mod.SSSQ = strsq;
                mod.LRSJ = System.DateTime.Now;
                mod.JZSJ = string.Empty;
                mod.QSSJ = string.Empty;
                mod.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, ipageindex);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(mod);
                mod = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 518, strsq);
            }
            if (mod != null)
            {
                mod.LRSJ = System.DateTime.Now;
                mod.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, ipageindex);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(mod);
                // Builds five lines, each on sheet row LC + 5 (rows 6 to 10), with six amounts
                // from columns 2 to 7. Each column is checked for "--" separately, so one
                // not-applicable cell leaves only that field unset.
                List<OD_SD_YJA_GDZCJSZJYHMXB> ModelLst = new List<OD_SD_YJA_GDZCJSZJYHMXB>(); for (int i = 1; i <= 5; i++)
                {
                    OD_SD_YJA_GDZCJSZJYHMXB Model = new OD_SD_YJA_GDZCJSZJYHMXB();
                    Model.BXH = mod.BXH;
                    Model.LC = i;
                    if (!sheet.Cells[i + 5, 2].Text.Trim().Contains("--"))
                    {
                        Model.ZCYZ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text);
                    }
                    if (!sheet.Cells[i + 5, 3].Text.Trim().Contains("--"))
                    {
                        Model.ZZZJJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 3].Text);
                    }
                    if (!sheet.Cells[i + 5, 4].Text.Trim().Contains("--"))
                    {
                        Model.AZSSGDJSDYBZJJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text);
                    }
                    if (!sheet.Cells[i + 5, 5].Text.Trim().Contains("--"))
                    {
                        Model.XSJSZJYHJSDZJJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text);
                    }
                    if (!sheet.Cells[i + 5, 6].Text.Trim().Contains("--"))
                    {
                        Model.NSTJJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 6].Text);
                    }
                    if (!sheet.Cells[i + 5, 7].Text.Trim().Contains("--"))
                    {
                        Model.XSJSZJYHJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 7].Text);
                    }
                    ModelLst.Add(Model);
                }
                BLLFactory.BLLInstance.CreateOD_SD_YJA_GDZCJSZJYHMXB().DeleteAddTran(mod.BXH, ModelLst);
                Pelbevio.eTax.Common.Public.PublicInfo pubinfo = new Pelbevio.eTax.Common.Public.PublicInfo();
                pubinfo.AddOprLog("企业所得税-月季报A-固定资产加速折旧(扣除)优惠明细表-保存数据");
            }
        }
        #endregion
        /// <summary>
        /// 保存JZFPSY 汇总表 
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_SD_YJA_FZJG_HZNSFZJGFPB(SheetView sv)
        {
            int ipageindex = (int)sv.Tag;
            string strsq = pubSQ;
            // Uses form number 520. The header is found or created and refreshed the same way as
            // in the other save methods.
            Model.OD_BB_BSY mod = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 520, strsq);
            if (mod == null)
            {
                mod = new Model.OD_BB_BSY();
                mod.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                mod.BDH = 520;
                mod.SSSQ = strsq;
                mod.LRSJ = System.DateTime.Now;

                mod.QSSJ = string.Empty;
                mod.JZSJ = string.Empty;
                mod.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, ipageindex);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(mod);
                mod = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 520, strsq);
            }
            if (mod != null)
            {
                mod.LRSJ = System.DateTime.Now;
                mod.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, ipageindex);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(mod);
                List<OD_SD_YJA_FZJG_HZNSFZJGFPB1> ModelLst = new List<OD_SD_YJA_FZJG_HZNSFZJGFPB1>();
                List<OD_SD_YJA_FZJG_HZNSFZJGFPB2> ModelLst2 = new List<OD_SD_YJA_FZJG_HZNSFZJGFPB2>();
                //1 总机构情况
                OD_SD_YJA_FZJG_HZNSFZJGFPB1 Model = null;
                // The loop runs once and builds the single line-1 head-office record. The name
                // comes from cell [2, 1]; the identifier and amounts come from row 5.
                for (int i = 1; i <= 1; i++)
                {
                    Model = new OD_SD_YJA_FZJG_HZNSFZJGFPB1();
                    Model.BXH = mod.BXH;
                    Model.LC = i;
                    Model.ZJGMC = sv.Cells[2, 1].Text.Trim();
                    Model.ZJGNSRSBH = sv.Cells[5, 0].Text.Trim();
                    Model.YNSSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 1].Text);
                    Model.ZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 3].Text);
                    Model.ZJGCZJZFPSDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 5].Text);
                    Model.FZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 7].Text);

                    ModelLst.Add(Model);
                }
                // GetHZNSFZJGFPBIndex supplies the offset that decides how many branch rows are
                // read below.
                int TJStartIndex = GetHZNSFZJGFPBIndex();
                // The branch count is RowCount minus that offset minus 5, and branch LC sits on
                // sheet row LC + 7. For example, RowCount 20 and an offset of 10 give 5 branches
                // on rows 8 to 12. A count of zero or less builds no branch rows, and the empty
                // list is still passed to DeleteAddTran.
                for (int i = 1; i <= sv.RowCount - TJStartIndex - 5; i++)
                {
                    OD_SD_YJA_FZJG_HZNSFZJGFPB2 Model2 = new OD_SD_YJA_FZJG_HZNSFZJGFPB2();
                    Model2.BXH = mod.BXH;
                    Model2.LC = i;
                    Model2.FZJGNSRSBH = sv.Cells[i + 7, 0].Text.Trim();
                    Model2.FZJGMC = sv.Cells[i + 7, 1].Text.Trim();
                    Model2.YYSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 2].Text);
                    Model2.ZGXC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 3].Text);
                    Model2.ZCZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 4].Text);
                    Model2.FPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 5].Text);
                    // FPSE comes from column 8; columns 6 and 7 of a branch row are not read.
                    Model2.FPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 8].Text);
                    ModelLst2.Add(Model2);
                }
                // Ends cell editing just before the two saves; the cell reads above have already
                // run at this point.
                fpSpread1.StopCellEditing();
                // The head-office list and the branch list are saved by two separate DeleteAddTran
                // calls, head office first, both keyed by the same BXH.
                BLLFactory.BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB1().DeleteAddTran(mod.BXH, ModelLst);
                BLLFactory.BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB2().DeleteAddTran(mod.BXH, ModelLst2);

                Pelbevio.eTax.Common.Public.PublicInfo pubinfo = new Pelbevio.eTax.Common.Public.PublicInfo();
                pubinfo.AddOprLog("企业所得税-月季报A-汇总纳税分支机构分配表-保存数据");
            }
        }
        /// <summary>
        /// 设置某行某列编码显示
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="inRow"></param>
        /// <param name="inCol"></param>
        /// <param name="inType"></param>
        /// <param name="needCode"></param>
        private void SetJmCode(SheetView sv, int inRow, int inCol, string inType, List<string> needCode)
        {
            // Loads the code list from a fixed path under the application's startup folder. The
            // file is read again on every call, with no caching.
            string strPath = Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_ComLst.xml");
            XmlDocument doc = new XmlDocument();
            // With XmlResolver set to null, Load does not fetch external resources such as a DTD
            // that the file refers to.
            doc.XmlResolver = null;
            doc.Load(strPath);
            //读取XML
            List<string> codeLst = new List<string>();
            // Scans the children of the document's second top-level node (index 1) and keeps those
            // whose Type attribute matches inType, ignoring surrounding spaces. Each kept entry is
            // the Code and Name joined by one space. Every child node needs Type, Code and Name
            // attributes, because each one is read through .Value.
            foreach (XmlNode node in doc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    codeLst.Add(node.Attributes["Code"].Value.Trim() + " " + node.Attributes["Name"].Value.Trim());
                }
            }
            //过滤
            List<string> lstData = new List<string>();
            int i, j;
            // The result follows the order of needCode, and file order within each code. An entry
            // is kept when its first ten characters equal the needed code, so needCode items are
            // compared as ten-character codes. A code listed twice in needCode adds its entries
            // twice.
            for (i = 0; i < needCode.Count; i++)
            {
                for (j = 0; j < codeLst.Count; j++)
                {
                    if (codeLst[j].Substring(0, 10) == needCode[i])
                        lstData.Add(codeLst[j]);
                }
            }
            if (lstData != null)
            {
                // Items and ItemData both get the "Code Name" strings, and Editable set to false
                // limits the cell to picking one of them. An empty match list still installs a
                // combo with no items.
                FarPoint.Win.Spread.CellType.ComboBoxCellType comboBox = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                comboBox.ItemData = lstData.ToArray();
                comboBox.Items = lstData.ToArray();
                comboBox.Editable = false;
                sv.Cells[inRow, inCol].CellType = comboBox;
            }
        }
        #region frmOD_SD_A_YJ_Load 窗体Load事件
        private void frmOD_SD_A_YJ_Load(object sender, EventArgs e)
        {
            // Sets the window title to the A-type monthly/quarterly income tax report.
            this.Text = "所得税A类月季报";
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
            }
            // The second panel of scTBSM starts collapsed. Its splitter is placed at two thirds of
            // the height using integer division: a height of 301 gives 301 / 3 * 2 = 200.
            scTBSM.Panel2Collapsed = true;
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // Turning off AutoGenerateColumns limits dgvBXX and dgvSHJG to their predefined
            // columns, instead of adding one column per bound property.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            //工具栏
            tsbFeedback.Visible = false;
            tsbGetData.Visible = false;
        }
        #endregion
    }
}
