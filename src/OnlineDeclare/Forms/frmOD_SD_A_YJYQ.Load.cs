/*
 * Part of a WinForms declaration form that decides which report templates to offer for the current
 * tax period and fills each template's spreadsheet sheet with header text and saved figures.
 * LoadOD_XMLFileInfo rebuilds the shared pubXMLFileLst from report definitions. It filters them by
 * a config value, the period and the company. Saved selections then make optional reports visible.
 * Load_SB_Data takes a report number (BDH), finds the sheet whose Tag holds it and insists that
 * the entry's XML is already loaded. It fills the sheet only once, by dispatching to a per-report
 * loader. Most loaders write a period header built from SSSQStr and SSSZStr, and some read the
 * saved record for pubSQ through BLLInstance and restore the formula toggle from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using NPOI.HSSF.UserModel;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.Common.Interface;
using System.IO;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// 加载XML文件列表
        /// 增加根据与税款所属期的注入。
        /// 主要为了应对正常申报与汇缴申报XML文件加载列表的问题
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Clearing first means every call rebuilds the list from scratch instead of appending
            // duplicates of earlier entries.
            pubXMLFileLst.Clear();

            // Starts from the definitions of report group 421; groups 419 or 420 may be appended
            // below depending on the company flag.
            var models = BLLInstance.CreateOD_BB_BXX().GetModelList(421);
            #region 判断何种报表是该显示的
            // pubSQ_1 stays empty unless pubSQ equals the month or season marker, and an empty
            // value skips the extra groups entirely.
            string pubSQ_1 = string.Empty;
            if (pubSQ == OD_SB_Date.MonthString)
            {
                pubSQ_1 = OD_SB_Date.MonthEndString;
            }
            else if (pubSQ == OD_SB_Date.SeasonString)
            {
                pubSQ_1 = OD_SB_Date.SeasonEndString;
            }

            // Extra group definitions are added only when the period's end date is on or before
            // the fixed cutoff compared here.
            if (!String.IsNullOrEmpty(pubSQ_1) && OD_DataConvert.GetDatetimeFromCellText2(pubSQ_1) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
            {
                #region 高新的判断
                // SD_SFFZJG 1 adds group 419 and 2 adds group 420; any other nonzero value leaves
                // sm empty, so AddRange adds nothing.
                if (PublicInfo.Sys_Comp.SD_SFFZJG != 0)
                {
                    var sm = new List<OD_BB_BXX>();
                    switch (PublicInfo.Sys_Comp.SD_SFFZJG)
                    {
                        case 1:
                            sm = BLLInstance.CreateOD_BB_BXX().GetModelList(419);
                            break;
                        case 2:
                            sm = BLLInstance.CreateOD_BB_BXX().GetModelList(420);
                            break;
                    }
                    models.AddRange(sm);
                }
                #endregion
            }
            #endregion

            #region 定制
            // The YY config value customizes the set: any value other than "1" drops report 520,
            // and "2" narrows the list further to reports 515 and 516 only.
            string strYY = new OD_SB_Config().GetValue(EnumOD_SB_Config.YY);
            if (strYY != "1")
            {
                for (int i = 0; i < models.Count; i++)
                {
                    if (models[i].BDH == 520)
                        models.Remove(models[i]);
                }
            }
            // A new list is built in the current order and replaces models, so with YY "2" at most
            // the 515 and 516 definitions survive into the period filter.
            if (strYY == "2")
            {
                List<OD_BB_BXX> _olModels = new List<OD_BB_BXX>();

                for (int i = 0; i < models.Count; i++)
                {
                    if (models[i].BDH == 515 || models[i].BDH == 516)
                        _olModels.Add(models[i]);
                }
                models = _olModels;
            }
            #endregion

            // Sorting by OrderNo here fixes the order of pubXMLFileLst, because the later Except
            // keeps the order of its first sequence.
            models = models.OrderBy(r => r.OrderNo).ToList();

            //添加一次性报文过滤
            List<OD_BB_BXX> yjModels = new List<OD_BB_BXX>();
            // Chooses reports to hide by period: when the month or season end is on or before the
            // cutoff, 516 to 519 are hidden, and after it 510 and 5101 to 5103 are hidden. Any
            // other pubSQ hides nothing.
            if (pubSQ == OD_SB_Date.MonthString)
            {
                var datatemp = OD_SB_Date.MonthEndString;
                if (datatemp != null && OD_DataConvert.GetDatetimeFromCellText2(datatemp) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
                {
                    for (int i = 0; i < models.Count; i++)
                    {
                        if (models[i].BDH == 518 || models[i].BDH == 519 ||
                        models[i].BDH == 517 || models[i].BDH == 516)
                        {
                            yjModels.Add(models[i]);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < models.Count; i++)
                    {
                        if (models[i].BDH == 510 || models[i].BDH == 5101 || models[i].BDH == 5102 || models[i].BDH == 5103)
                        {
                            yjModels.Add(models[i]);
                        }
                    }
                }

            }
            // Same rule as the month branch, applied with the season end date.
            if (pubSQ == OD_SB_Date.SeasonString)
            {
                var datatemp = OD_SB_Date.SeasonEndString;

                if (datatemp != null && OD_DataConvert.GetDatetimeFromCellText2(datatemp) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
                {
                    for (int i = 0; i < models.Count; i++)
                    {
                        if (models[i].BDH == 518 || models[i].BDH == 519 ||
                        models[i].BDH == 517 || models[i].BDH == 516)
                        {
                            yjModels.Add(models[i]);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < models.Count; i++)
                    {
                        if (models[i].BDH == 510 || models[i].BDH == 5101 || models[i].BDH == 5102 || models[i].BDH == 5103)
                        {
                            yjModels.Add(models[i]);
                        }
                    }
                }
            }
            // yjModels holds the same instances taken from models, so Except removes exactly
            // those; Except also returns each distinct element only once.
            models = models.Except(yjModels).ToList();

            // Each remaining definition becomes an entry whose path is the definition's XmlPath
            // under OnlineDeclare\BBBY in the startup folder, e.g. XmlPath "a.xml" gives
            // StartupPath\OnlineDeclare\BBBY\a.xml. IsMust and IsVisible are both true only when
            // IsMust is 1. Both load flags start false; Load_SB_Data refuses an entry until
            // IsLoadXML is true.
            for (int i = 0; i < models.Count; i++)
            {
                OD_XMLFileInfoEx fileInfo = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = models[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", models[i].XmlPath),
                    IsMust = models[i].IsMust == 1 ? true : false,
                    IsVisible = models[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };

                pubXMLFileLst.Add(fileInfo);
            }

            #region 特殊处理
            // For this company code the first entry with report 512 is removed; the break ends the
            // foreach right after Remove, so the loop never continues over the changed list.
            if (PublicInfo.Sys_Comp.QYDM == (int)CompanyEnum.minedex)
            {
                foreach (var item in pubXMLFileLst)
                {
                    if (item.OD_BB_BXX.BDH == 512)
                    {
                        pubXMLFileLst.Remove(item);
                        break;
                    }
                }
            }
            #endregion

            #region 特殊处理
            // The same removal of report 512 is applied for a second company code.
            if (PublicInfo.Sys_Comp.QYDM == (int)CompanyEnum.bellatec)
            {
                foreach (var item in pubXMLFileLst)
                {
                    if (item.OD_BB_BXX.BDH == 512)
                    {
                        pubXMLFileLst.Remove(item);
                        break;
                    }
                }
            }
            #endregion

            // Saved selections for this taxpayer, group 421 and period pubSQ; below they pass
            // through the same YY and period filters as the definitions, then switch on visibility
            // of the matching entries.
            IList<OD_BB_BXXSel> bxxsels = BLLInstance.CreateOD_BB_BXXSel().GetModelList(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 421, pubSQ);

            #region 定制
            // Same YY customization as for the definitions: drop 520 unless YY is "1", keep only
            // 515 and 516 when YY is "2".
            if (strYY != "1")
            {
                for (int i = 0; i < bxxsels.Count; i++)
                {
                    if (bxxsels[i].BDH == 520)
                        bxxsels.Remove(bxxsels[i]);
                }
            }
            if (strYY == "2")
            {
                List<OD_BB_BXXSel> _olModels = new List<OD_BB_BXXSel>();

                for (int i = 0; i < bxxsels.Count; i++)
                {
                    if (bxxsels[i].BDH == 515 || bxxsels[i].BDH == 516)
                        _olModels.Add(bxxsels[i]);
                }
                bxxsels = _olModels;
            }
            #endregion

            //添加一次性报文过滤
            List<OD_BB_BXXSel> yjModels2 = new List<OD_BB_BXXSel>();
            // Same period rule as for the definitions, applied to the selections.
            if (pubSQ == OD_SB_Date.MonthString)
            {
                var datatemp = OD_SB_Date.MonthEndString;

                if (datatemp != null && OD_DataConvert.GetDatetimeFromCellText2(datatemp) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
                {
                    for (int i = 0; i < bxxsels.Count; i++)
                    {
                        if (bxxsels[i].BDH == 518 || bxxsels[i].BDH == 519 ||
                        bxxsels[i].BDH == 517 || bxxsels[i].BDH == 516)
                        {
                            yjModels2.Add(bxxsels[i]);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < bxxsels.Count; i++)
                    {
                        if (bxxsels[i].BDH == 510 || bxxsels[i].BDH == 5101 || bxxsels[i].BDH == 5102 || bxxsels[i].BDH == 5103)
                        {
                            yjModels2.Add(bxxsels[i]);
                        }
                    }
                }

            }
            if (pubSQ == OD_SB_Date.SeasonString)
            {
                var datatemp = OD_SB_Date.SeasonEndString;

                if (datatemp != null && OD_DataConvert.GetDatetimeFromCellText2(datatemp) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
                {
                    for (int i = 0; i < bxxsels.Count; i++)
                    {
                        if (bxxsels[i].BDH == 518 || bxxsels[i].BDH == 519 ||
                        bxxsels[i].BDH == 517 || bxxsels[i].BDH == 516)
                        {
                            yjModels2.Add(bxxsels[i]);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < bxxsels.Count; i++)
                    {
                        if (bxxsels[i].BDH == 510 || bxxsels[i].BDH == 5101 || bxxsels[i].BDH == 5102 || bxxsels[i].BDH == 5103)
                        {
                            yjModels2.Add(bxxsels[i]);
                        }
                    }
                }
            }
            // Except keeps the selections not collected above, in their original order.
            bxxsels = bxxsels.Except(yjModels2).ToList();


            // Each selection makes the first file entry with the same BDH visible; selections with
            // no matching entry are ignored. For example, an entry with IsMust 0 starts hidden and
            // becomes visible only if a selection with its BDH exists. No step here hides an
            // entry.
            for (int i = 0; i < bxxsels.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (bxxsels[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the sheet for report number inBDH at most once per loaded entry; the per-report
        /// loaders below do the actual writing.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            //取得要操作的Sheetview;
            SheetView sv = new SheetView();
            // Scans every sheet, and the last one whose Tag equals inBDH wins. If none matches, sv
            // remains a new SheetView not attached to fpSpread1. Unboxing a Tag that is not an int
            // throws.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // Throws if any entry with this BDH has not had its XML loaded. If no entry has this
            // BDH, nothing is thrown and the method continues.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }

            }

            // The first matching entry is marked loaded before its loader runs, so a later call
            // returns early; because the flag is set first, it stays true even if the loader then
            // throws.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // 加载申报报文
            if (inBDH == 510)
            {
                // Each report number has its own independent if, so at most one loader runs; a
                // number with no branch loads nothing yet is still marked as loaded above.
                Load_SDS_SBBA(sv);
            }
            // 加载科技报告
            if (inBDH == 512)
            {
                Load_SDS_KJBG(sv);
            }
            //加载总机构分支机构
            if (inBDH == 511)
            {
                Load_SDS_ZJG_JGFP(sv);
            }
            //加载分支机构信息表
            if (inBDH == 513)
            {
                Load_SDS_FZJG_JGFP(sv);
            }

            //加载附表一
            if (inBDH == 5101)
            {
                Load_SDS_FB1(sv);
            }
            //加载附表二
            if (inBDH == 5102)
            {
                Load_SDS_FB2(sv);
            }
            //加载附表三
            if (inBDH == 5103)
            {
                Load_SDS_FB3(sv);
            }
            //加载动漫申报
            if (inBDH == 515)
            {
                Load_SDS_DYNSBAB(sv);
            }

            //加载增值税小规模免征征收增值税减免税明细表 和加载小型微利企业所得税减免政策优惠明细表
            if (inBDH == 516)
            {
                LoadOD_SD_YJA_ZB_YJNSSBB(sv);
            }

            if (inBDH == 517)
            {
                LoadOD_SD_YJA_MSJJSDJMYHMXB(sv);
            }

            if (inBDH == 519)
            {
                LoadOD_SD_YJA_JMSDSYHMXB(sv);
            }

            if (inBDH == 518)
            {
                LoadOD_SD_YJA_GDZCJSZJYHMXB(sv);
            }

            if (inBDH == 520)
            {
                LoadOD_SD_YJA_FZJG_HZNSFZJGFPB(sv);
            }
        }

        /// <summary>
        /// 加载SD_FZJG_JGFP.xml
        /// 高新企业分支机构分摊表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_FZJG_JGFP(SheetView sv)
        {
            // The header takes characters 0-3, 5-6 and 8-9 of SSSQStr and SSSZStr, which matches a
            // yyyy-MM-dd layout; a string shorter than ten characters makes Substring throw
            // ArgumentOutOfRangeException.
            sv.Cells[1, 0].Text = "税款所属期： "
                                    + SSSQStr.Substring(0, 4).ToString()
                                    + "年"
                                    + SSSQStr.Substring(5, 2).ToString()
                                    + "月"
                                    + SSSQStr.Substring(8, 2).ToString()
                                    + "日 至"
                                    + SSSZStr.Substring(0, 4).ToString()
                                    + "年"
                                    + SSSZStr.Substring(5, 2).ToString()
                                    + "月"
                                    + SSSZStr.Substring(8, 2).ToString()
                                    + "日"; ;

            string pubSQ2 = pubSQ;

            //试着加载报文
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 513, pubSQ2);

            // A saved record for report 513 in this period restores the formula toggle from SFGSJY
            // (1 on, anything else off). Without one the toggle is switched on. The handler is
            // called directly with null sender and arguments, so it has to cope with both being
            // null.
            if (model != null)
            {
                //设置公式
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                //加载分支机构分配明细
                IList<OD_SD_FZJG_YJ_FPB> models = BLLInstance.CreateOD_SD_FZJG_YJ_FPB().GetModelList("BXH = " + model.BXH);

                // Adds Count - 2 lines through AddLineFPB, so with 5 records three lines are
                // added, and with two or fewer none.
                for (int i = 0; i < models.Count - 2; i++)
                {
                    AddLineFPB();
                }

                // Records are written from row 7 down, one per row. The last record's NSRSBH and
                // FZJGMC are not written to columns 1 and 2, but its amounts still are. An empty
                // list reaches models[-1] below and throws ArgumentOutOfRangeException.
                for (int i = 0; i < models.Count; i++)
                {
                    if (i != models.Count - 1)
                    {
                        sv.Cells[i + 7, 1].Text = models[i].NSRSBH.ToString();
                        sv.Cells[i + 7, 2].Text = models[i].FZJGMC.ToString();
                    }
                    sv.Cells[i + 7, 4].Text = models[i].SRZE.ToString();
                    sv.Cells[i + 7, 6].Text = models[i].GZZE.ToString();
                    sv.Cells[i + 7, 8].Text = models[i].ZCZE.ToString();
                    sv.Cells[i + 7, 10].Text = models[i].FPBL.ToString();
                    sv.Cells[i + 7, 11].Text = models[i].FPSE.ToString();
                }
                // The head-office values come from the last record only and fill the header cells
                // in rows 2 and 4.
                sv.Cells[4, 0].Text = models[models.Count - 1].ZJGNSRSBH.ToString();
                sv.Cells[2, 1].Text = models[models.Count - 1].ZJGNSRMC.ToString();
                sv.Cells[4, 2].Text = models[models.Count - 1].YNSSDE.ToString();
                sv.Cells[4, 4].Text = models[models.Count - 1].ZJGFTSDSE.ToString();
                sv.Cells[4, 8].Text = models[models.Count - 1].ZJGCZJZFPSDSE.ToString();
                sv.Cells[4, 10].Text = models[models.Count - 1].FZJGFTSDSE.ToString();
            }
            else
            {
                //设置公式
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 加载SDS_SBBA.Xml
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_SBBA(SheetView sv)
        {
            // This loader only writes the period header in row 2 and the taxpayer id and name in
            // rows 3 and 4; it reads no saved record.
            sv.Cells[2, 0].Text = "税款所属期： "
                            + SSSQStr.Substring(0, 4).ToString()
                            + "年"
                            + SSSQStr.Substring(5, 2).ToString()
                            + "月"
                            + SSSQStr.Substring(8, 2).ToString()
                            + "日 至"
                            + SSSZStr.Substring(0, 4).ToString()
                            + "年"
                            + SSSZStr.Substring(5, 2).ToString()
                            + "月"
                            + SSSZStr.Substring(8, 2).ToString()
                            + "日"; ;

            sv.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[4, 0].Text = string.Format("纳税人名称：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC);

        }

        /// <summary>
        /// 加载SDS-KJBG.xml
        /// 加载科技报告
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_KJBG(SheetView sv)
        {
            // Writes the period header in row 1, then the name in row 3 and the id in row 2; the
            // two cells are independent, so the order of these writes does not matter.
            sv.Cells[1, 0].Text = "税款所属期： "
                                + SSSQStr.Substring(0, 4).ToString()
                                + "年"
                                + SSSQStr.Substring(5, 2).ToString()
                                + "月"
                                + SSSQStr.Substring(8, 2).ToString()
                                + "日 至"
                                + SSSZStr.Substring(0, 4).ToString()
                                + "年"
                                + SSSZStr.Substring(5, 2).ToString()
                                + "月"
                                + SSSZStr.Substring(8, 2).ToString()
                                + "日";

            sv.Cells[3, 0].Text = string.Format("扣缴义务人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("扣缴义务人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);

        }

        /// <summary>
        /// 加载SDS_ZJG_JGFP.xml
        /// 总机构分支机构
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_ZJG_JGFP(SheetView sv)
        {
            // Only the period header in row 1 is written; no saved figures are loaded for this
            // report.
            sv.Cells[1, 0].Text = "税款所属期： "
                                    + SSSQStr.Substring(0, 4).ToString()
                                    + "年"
                                    + SSSQStr.Substring(5, 2).ToString()
                                    + "月"
                                    + SSSQStr.Substring(8, 2).ToString()
                                    + "日 至"
                                    + SSSZStr.Substring(0, 4).ToString()
                                    + "年"
                                    + SSSZStr.Substring(5, 2).ToString()
                                    + "月"
                                    + SSSZStr.Substring(8, 2).ToString()
                                    + "日"; ;


        }

        /// <summary>
        ///加载SDS_FB1。xml
        ///软件企业所得税优惠明细表（所得税A类）（七）
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_FB1(SheetView sv)
        {
            //加载附表一的行属性
            List<string> ls1 = new List<string>()
            {
                "0004129999" ,
                "0004081518"
            };

            // Each SetJmCode call passes the sheet, a row, column 2, the key "sd_fb1jm" and a list
            // of codes. Rows 15 and 16 get the same pair of codes, rows 21, 31 and 32 a single
            // code, and rows 35 to 37 a different pair. Every call is given its own list instance.
            FpSOperater.SetJmCode(sv, 15, 2, "sd_fb1jm", ls1);

            List<string> ls2 = new List<string>()
            {
                "0004129999" ,
                "0004081518"
            };
            FpSOperater.SetJmCode(sv, 16, 2, "sd_fb1jm", ls2);

            List<string> ls3 = new List<string>()
            {
                "0004129999" ,
            };
            FpSOperater.SetJmCode(sv, 21, 2, "sd_fb1jm", ls3);

            List<string> ls5 = new List<string>()
            {
                "0004129999" ,
            };
            FpSOperater.SetJmCode(sv, 31, 2, "sd_fb1jm", ls5);
            List<string> ls6 = new List<string>();
            ls6.Add("0004129999");
            FpSOperater.SetJmCode(sv, 32, 2, "sd_fb1jm", ls6);

            List<string> ls7 = new List<string>()
            {
                 "0004129999",
                "0004021203"
            };
            FpSOperater.SetJmCode(sv, 35, 2, "sd_fb1jm", ls7);

            List<string> ls8 = new List<string>()
            {
                "0004129999",
                "0004021203"
            };
            FpSOperater.SetJmCode(sv, 36, 2, "sd_fb1jm", ls8);

            List<string> ls9 = new List<string>()
            {
                 "0004129999" ,
                "0004021203"
            };
            FpSOperater.SetJmCode(sv, 37, 2, "sd_fb1jm", ls9);




        }

        /// <summary>
        /// 加载SDS_FB2.xml
        ///集成电路生产企业进一步设备优惠明细表（四）
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_FB2(SheetView sv)
        {

        }

        /// <summary>
        /// 加载SDS_FB3.Xml
        /// 集成电路生产企业固定资产加速折旧优惠明细表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_FB3(SheetView sv)
        {
            //加载附表三的行属性
            List<string> ls1 = new List<string>();
            // Rows 32 and 33 each get the same three codes, passed with the key "sd_fb1jm".
            ls1.Add("0004129999");
            ls1.Add("0004021921");
            ls1.Add("0004021922");
            FpSOperater.SetJmCode(sv, 32, 2, "sd_fb1jm", ls1);
            List<string> ls2 = new List<string>()
            {
                "0004129999",
                "0004021921",
                "0004021922",
            };
            FpSOperater.SetJmCode(sv, 33, 2, "sd_fb1jm", ls2);

            // Saved figures for report 5103 in this period, if any, are loaded below; the formula
            // toggle is handled as in the other loaders.
            string pubSQ2 = pubSQ;
            //试着加载报文
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 5103, pubSQ2);

            if (model != null)
            {
                #region 读取附税
                //设置公式
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }


                // Line number LC maps to sheet row LC + 3. For example, LC 29 goes to row 32 and
                // LC 30 to row 33, the rows given codes above, and only those two rows also
                // receive JmName in column 2. In columns 3 and 4, cells whose text contains "--"
                // keep their text and every other cell gets BQJE or LJJE.
                IList<OD_SD_YJ_FB3Jm> ods_Yj_Fb3 = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList("BXH = " + model.BXH);

                for (int i = 0; i < ods_Yj_Fb3.Count; i++)
                {
                    if (ods_Yj_Fb3[i].LC == 29 || ods_Yj_Fb3[i].LC == 30)
                    {
                        sv.Cells[(int)ods_Yj_Fb3[i].LC + 3, 2].Text = ods_Yj_Fb3[i].JmName.ToString();
                    }

                    if (!sv.Cells[ods_Yj_Fb3[i].LC + 3, 3].Text.Contains("--"))
                    {
                        sv.Cells[(int)ods_Yj_Fb3[i].LC + 3, 3].Text = ods_Yj_Fb3[i].BQJE.ToString();
                    }
                    if (!sv.Cells[ods_Yj_Fb3[i].LC + 3, 4].Text.Contains("--"))
                    {
                        sv.Cells[(int)ods_Yj_Fb3[i].LC + 3, 4].Text = ods_Yj_Fb3[i].LJJE.ToString();
                    }



                }
                #endregion
            }
            else
            {
                //设置公式
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }


            // Ends any in-progress cell edit after the values have been written programmatically.
            fpSpread1.StopCellEditing();

            return;
        }

        /// <summary>
        /// 加载SDS_DYNSBAB.Xml
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_DYNSBAB(SheetView sv)
        {
            // Writes the taxpayer name to row 1, column 0 and the id to row 1, column 4; these
            // cells are filled whether or not a saved record exists.
            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 4].Text = string.Format("纳税人识别号：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH);

            string pubSQ2 = pubSQ;

            //试着加载报文
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 515, pubSQ2);

            // A saved record for report 515 restores the formula toggle from SFGSJY; with no
            // record the toggle is switched on and no detail rows are added.
            if (model != null)
            {
                #region 读取附税
                //设置公式
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                //加载明细表
                IList<OD_SD_YJ_DYNSBAB> models = BLLInstance.CreateOD_SD_YJ_DYNSBAB().GetModelList("BXH = " + model.BXH);

                // For every record beyond two, inserts a row before the last row and copies row 5
                // across all columns into it, formatting included because dataOnly is false; 4
                // records give two inserted rows.
                for (int i = 0; i < models.Count - 2; i++)
                {
                    sv.AddRows(sv.RowCount - 1, 1);
                    sv.CopyRange(5, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                }
                // Record line LC maps to sheet row LC + 4. Column 0 gets the LC number unless its
                // text contains "--" or "合计". Every other column skips cells containing "--", so
                // marked cells keep their template text.
                for (int i = 0; i < models.Count; i++)
                {
                    if (!sv.Cells[models[i].LC + 4, 0].Text.Contains("--") && !sv.Cells[models[i].LC + 4, 0].Text.Contains("合计"))
                    {
                        sv.Cells[(int)models[i].LC + 4, 0].Text = models[i].LC.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 4, 1].Text.Contains("--"))
                    {
                        sv.Cells[(int)models[i].LC + 4, 1].Text = models[i].TZQYJSCGMC.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[(int)models[i].LC + 4, 2].Text = models[i].TZQYJSCGLX.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[(int)models[i].LC + 4, 3].Text = models[i].TZQYJSCGBH.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 4, 4].Text.Contains("--"))
                    {
                        sv.Cells[(int)models[i].LC + 4, 4].Text = models[i].TZQYGYJZ.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 4, 5].Text.Contains("--"))
                    {
                        sv.Cells[(int)models[i].LC + 4, 5].Text = models[i].TZQYJSJC.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 4, 6].Text.Contains("--"))
                    {
                        // The cell is blanked only when the culture-formatted text of the date
                        // part equals the literal checked here. Under a culture that formats
                        // differently the comparison fails, and the full value is shown instead.
                        DateTime a = models[i].TZQYQDGQSJ;
                        a = a.Date;
                        if (a.ToString().Trim() == "1900-01-01 0:00:00")
                        {
                            sv.Cells[models[i].LC + 4, 6].Text = "";
                        }
                        else
                        {
                            sv.Cells[(int)models[i].LC + 4, 6].Text = models[i].TZQYQDGQSJ.ToString();
                        }
                    }
                    if (!sv.Cells[models[i].LC + 4, 7].Text.Contains("--"))
                    {
                        sv.Cells[(int)models[i].LC + 4, 7].Text = models[i].TZQYDYSD.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 4, 8].Text.Contains("--"))
                    {
                        sv.Cells[(int)models[i].LC + 4, 8].Text = models[i].BTZQYQYMC.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 4, 9].Text.Contains("--"))
                    {
                        sv.Cells[(int)models[i].LC + 4, 9].Text = models[i].BTZQYNSRSBH.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 4, 10].Text.Contains("--"))
                    {
                        sv.Cells[(int)models[i].LC + 4, 10].Text = models[i].BTZQYZGSWJG.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 4, 11].Text.Contains("--"))
                    {
                        sv.Cells[(int)models[i].LC + 4, 11].Text = models[i].BTZQYSFWGLQY.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 4, 12].Text.Contains("--"))
                    {
                        sv.Cells[(int)models[i].LC + 4, 12].Text = models[i].BZ.ToString();
                    }


                }
                #endregion
            }
            else
            {
                //设置公式
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }


            // Ends any in-progress cell edit once all detail rows have been written.
            fpSpread1.StopCellEditing();

            return;

        }

    }
}
