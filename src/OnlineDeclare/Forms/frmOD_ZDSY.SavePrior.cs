/*
 * Saves the grid on the active sheet as the prior-period base data for one of five key-tax-source
 * tables, chosen by the integer in the sheet's Tag (801 to 805). Each branch follows the same
 * order. It finds the header record by taxpayer id, form number and period, and creates and
 * re-reads it if absent. It then refreshes the header's timestamp and its Get_FormulaEn value,
 * reads fixed cell ranges into detail models keyed by the header's BXH, and passes each list to
 * that table's DeleteAddTran. Every branch ends with an operation-log entry, and afterwards the
 * editing flag for that Tag is written as false. LoadSQSJ only forwards to LoadZdsySQSJ_DB.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 填报-月度-重点企业-重点税源表单
    /// </summary>
    public partial class frmOD_ZDSY : Form, IFormState, IOD_SB_DeclareState
    {
        #region 保存基础上期数据
        /// <summary>
        /// 保存基础上期数据
        /// </summary>
        private void SaveSQSJ()
        {
            // The sheet is captured once, and every branch below reads its Tag and cells from this
            // same object.
            FarPoint.Win.Spread.SheetView activeSheetView = fpSpread1.ActiveSheet;
            // Ends any cell edit in progress so the Text values read below include what the user
            // last typed; the later StopCellEditing calls repeat this just before each save.
            fpSpread1.StopCellEditing();
            // Tag must hold a boxed int, or this unboxing cast throws. The five checks are
            // separate, but Tag holds one value, so at most one branch runs; a Tag outside 801–805
            // saves nothing and only clears the editing flag.
            if ((int)activeSheetView.Tag == 801)
            {
                #region 保存基本信息表

                int bdh = 801;
                // The monthly tables key the header by the month period string; only the 804
                // branch uses the season string instead.
                string sssq = OD_SB_Date.MonthStringL;
                //查询是否存在
                OD_BB_BSY od_bbbbBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sssq);
                // A missing header is created with empty JZSJ and QSSJ, then stored and read back.
                if (od_bbbbBsy == null)
                {
                    od_bbbbBsy = new OD_BB_BSY();
                    //主索引
                    od_bbbbBsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                    //表单编号
                    od_bbbbBsy.BDH = bdh;
                    //税款期
                    od_bbbbBsy.SSSQ = sssq;
                    // LRSJ and SFGSJY are set here and again below, so a new header goes through
                    // both Add and Update in the same save.
                    od_bbbbBsy.LRSJ = DateTime.Now;
                    od_bbbbBsy.JZSJ = string.Empty;
                    od_bbbbBsy.QSSJ = string.Empty;
                    od_bbbbBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);

                    BLLInstance.CreateOD_BB_BSY().Add(od_bbbbBsy);
                    // Reads back after Add so the detail rows below take BXH from the stored
                    // record. If this read still returns null, the block below is skipped and no
                    // detail rows are saved, but the log entry is still written.
                    od_bbbbBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sssq);
                }

                if (od_bbbbBsy != null)
                {
                    // An existing header is also updated on every save, so LRSJ reflects the
                    // latest save and SFGSJY is recomputed from the current XML file list.
                    od_bbbbBsy.LRSJ = DateTime.Now;
                    od_bbbbBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                    BLLInstance.CreateOD_BB_BSY().Update(od_bbbbBsy);

                    List<OD_ZDSY_QYJBXXB> list = new List<OD_ZDSY_QYJBXXB>();
                    // Maps 34 rows of column 2 to LC 1–34, with the grid row always i + 3: LC 1
                    // comes from row 3 and LC 34 from row 36.
                    for (int i = 0; i < 34; i++)
                    {
                        OD_ZDSY_QYJBXXB item = new OD_ZDSY_QYJBXXB();
                        item.BXH = od_bbbbBsy.BXH;
                        item.LC = i + 1;
                        // Index 7 (LC 8, grid row 10) holds a country name. It is stored as the
                        // trimmed cell text, a space, and the gjdm that GetModelMC finds for that
                        // name.
                        if (i == 7)
                        {
                            item.JBXX = activeSheetView.Cells[i + 3, 2].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(activeSheetView.Cells[i + 3, 2].Text).gjdm;
                        }
                        else if (i == 15 || i == 21)
                        {
                            // Indexes 15 and 21 (LC 16 and 22, grid rows 18 and 24) are looked up
                            // in the Zspm code table instead, with ZSPMDM appended after a space.
                            item.JBXX = activeSheetView.Cells[i + 3, 2].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_Zspm().GetModelMC(activeSheetView.Cells[i + 3, 2].Text).ZSPMDM;
                        }
                        else
                        {
                            item.JBXX = activeSheetView.Cells[i + 3, 2].Text.Trim();
                        }
                        list.Add(item);
                    }
                    fpSpread1.StopCellEditing();
                    // The list always holds all 34 rows, including those whose cells are empty.
                    BLLInstance.CreateOD_ZDSY_QYJBXXB().DeleteAddTran(od_bbbbBsy.BXH, list);
                }

                // Logged after the branch whether or not a header was found.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("重点税源-基本信息表-保存基础上期数据");
                #endregion
            }

            if ((int)activeSheetView.Tag == 802)
            {
                #region 保存税收信息表
                int bdh = 802;
                string sssq = OD_SB_Date.MonthStringL;
                //查询是否存在
                OD_BB_BSY od_bbbbBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sssq);
                if (od_bbbbBsy == null)
                {
                    od_bbbbBsy = new OD_BB_BSY();
                    //主索引
                    od_bbbbBsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                    //表单编号
                    od_bbbbBsy.BDH = bdh;
                    //税款期
                    od_bbbbBsy.SSSQ = sssq;
                    od_bbbbBsy.LRSJ = DateTime.Now;
                    od_bbbbBsy.JZSJ = string.Empty;
                    od_bbbbBsy.QSSJ = string.Empty;
                    od_bbbbBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);

                    BLLInstance.CreateOD_BB_BSY().Add(od_bbbbBsy);
                    od_bbbbBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sssq);
                }

                if (od_bbbbBsy != null)
                {
                    od_bbbbBsy.LRSJ = DateTime.Now;
                    od_bbbbBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                    BLLInstance.CreateOD_BB_BSY().Update(od_bbbbBsy);
                    List<OD_ZDSY_ZDSYQYSSXXB> list = new List<OD_ZDSY_ZDSYQYSSXXB>();
                    // Reads 190 rows: grid rows 5–194 become LC 3–192, so LC is always two lower
                    // than the grid row. Columns 3–6 go to BQ1, LJ1, BQ2 and LJ2, each converted
                    // from cell text by GetDecimalFromCellText.
                    for (int i = 0; i < 190; i++)
                    {
                        list.Add(new OD_ZDSY_ZDSYQYSSXXB()
                        {
                            BXH = od_bbbbBsy.BXH,
                            LC = i + 3,
                            BQ1 = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 5, 3].Text),
                            LJ1 = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 5, 4].Text),
                            BQ2 = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 5, 5].Text),
                            LJ2 = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 5, 6].Text),
                        });
                    }


                    fpSpread1.StopCellEditing();
                    BLLInstance.CreateOD_ZDSY_ZDSYQYSSXXB().DeleteAddTran(od_bbbbBsy.BXH, list);
                }
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("重点税源-税收信息表-保存基础上期数据");
                #endregion
            }

            // The product sheet holds a current-month section and a cumulative section, which are
            // saved into two lists and two tables.
            if ((int)activeSheetView.Tag == 803)
            {
                #region 保存主要产品与税收信息表
                int bdh = 803;
                string sssq = OD_SB_Date.MonthStringL;
                //查询是否存在
                OD_BB_BSY od_bbbbBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sssq);
                if (od_bbbbBsy == null)
                {
                    od_bbbbBsy = new OD_BB_BSY();
                    //主索引
                    od_bbbbBsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                    //表单编号
                    od_bbbbBsy.BDH = bdh;
                    //税款期
                    od_bbbbBsy.SSSQ = sssq;
                    od_bbbbBsy.LRSJ = DateTime.Now;
                    od_bbbbBsy.JZSJ = string.Empty;
                    od_bbbbBsy.QSSJ = string.Empty;
                    od_bbbbBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);

                    BLLInstance.CreateOD_BB_BSY().Add(od_bbbbBsy);
                    od_bbbbBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sssq);
                }

                if (od_bbbbBsy != null)
                {
                    od_bbbbBsy.LRSJ = DateTime.Now;
                    od_bbbbBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                    BLLInstance.CreateOD_BB_BSY().Update(od_bbbbBsy);

                    List<OD_ZDSY_ZDSYQYZYCPYSSXXB_BY> listBy = new List<OD_ZDSY_ZDSYQYZYCPYSSXXB_BY>();
                    List<OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ> listLj = new List<OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ>();


                    //本月行开始
                    int ZycpyssxxbLJRowStart = GetZycpyssxxbLJRowStartLJ();

                    // ZycpyssxxbLJRowStart splits the sheet. Rows 7 up to the row before it form
                    // the current-month list, with LC counting from 1, and the four rows starting
                    // at it are skipped before the cumulative rows begin. For example, a value of
                    // 17 gives rows 7–16 as ten items with LC 1–10, and the cumulative loop starts
                    // at row 21.
                    for (int i = 0; i < ZycpyssxxbLJRowStart - 7; i++)
                    {
                        OD_ZDSY_ZDSYQYZYCPYSSXXB_BY item = new OD_ZDSY_ZDSYQYZYCPYSSXXB_BY();
                        item.BXH = od_bbbbBsy.BXH;
                        item.LC = i + 1;
                        // An empty product cell stores an empty CPMCDM and skips the Zspm lookup;
                        // a filled one stores the name, a space and its ZSPMDM.
                        if (activeSheetView.Cells[i + 7, 0].Text.Trim() != "")
                        {
                            item.CPMCDM = activeSheetView.Cells[i + 7, 0].Text.Trim() + " " + Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_DM_Zspm().GetModelMC(activeSheetView.Cells[i + 7, 0].Text).ZSPMDM;
                        }
                        else
                        {
                            item.CPMCDM = "";
                        }
                        // Column 1 is kept as trimmed text, and columns 2–19 are read as decimals
                        // into fields paired by their BN and SN endings.
                        item.JLDW = activeSheetView.Cells[i + 7, 1].Text.Trim();
                        item.QCCPKCLBN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 7, 2].Text);
                        item.QCCPKCLSN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 7, 3].Text);
                        item.BQCPCLBN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 7, 4].Text);
                        item.BQCPCLSN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 7, 5].Text);
                        item.BQCPXLBN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 7, 6].Text);
                        item.BQCPXLSN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 7, 7].Text);
                        item.CPXSJGBN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 7, 8].Text);
                        item.CPXSJGSN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 7, 9].Text);
                        item.XSSRBN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 7, 10].Text);
                        item.XSSRSN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 7, 11].Text);

                        item.CKXSSRBN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 7, 12].Text);
                        item.CKXSSRSN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 7, 13].Text);
                        item.MSXSSRBN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 7, 14].Text);
                        item.MSXSSRSN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 7, 15].Text);
                        item.YNSSSRBN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 7, 16].Text);
                        item.YNSSSRSN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 7, 17].Text);

                        item.QMCPKCLBN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 7, 18].Text);
                        item.QMCPKCLSN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 7, 19].Text);
                        listBy.Add(item);
                    }
                    //累计页各行开始
                    for (int i = ZycpyssxxbLJRowStart + 4; i < activeSheetView.RowCount; i++)
                    {
                        // Cumulative rows run from ZycpyssxxbLJRowStart + 4 to the sheet's last
                        // row and use the same 20-column layout as the monthly rows.
                        OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ item = new OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ();
                        item.BXH = od_bbbbBsy.BXH;
                        // Unlike the monthly list, LC here is the grid row index plus one rather
                        // than a count from 1. In the example above, the first cumulative item
                        // (row 21) gets LC 22.
                        item.LC = i + 1;
                        if (activeSheetView.Cells[i, 0].Text.Trim() != "")
                        {
                            item.CPMCDM = activeSheetView.Cells[i, 0].Text.Trim() + " " + Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_DM_Zspm().GetModelMC(activeSheetView.Cells[i, 0].Text).ZSPMDM;
                        }
                        else
                        {
                            item.CPMCDM = "";
                        }

                        item.JLDW = activeSheetView.Cells[i, 1].Text.Trim();
                        item.QCCPKCLBN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i, 2].Text);
                        item.QCCPKCLSN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i, 3].Text);
                        item.BQCPCLBN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i, 4].Text);
                        item.BQCPCLSN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i, 5].Text);
                        item.BQCPXLBN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i, 6].Text);
                        item.BQCPXLSN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i, 7].Text);
                        item.CPXSJGBN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i, 8].Text);
                        item.CPXSJGSN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i, 9].Text);
                        item.XSSRBN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i, 10].Text);
                        item.XSSRSN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i, 11].Text);

                        item.CKXSSRBN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i, 12].Text);
                        item.CKXSSRSN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i, 13].Text);
                        item.MSXSSRBN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i, 14].Text);
                        item.MSXSSRSN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i, 15].Text);
                        item.YNSSSRBN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i, 16].Text);
                        item.YNSSSRSN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i, 17].Text);

                        item.QMCPKCLBN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i, 18].Text);
                        item.QMCPKCLSN = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i, 19].Text);
                        listLj.Add(item);
                    }


                    fpSpread1.StopCellEditing();
                    // Both lists are saved under the same BXH, the monthly list first and the
                    // cumulative list second.
                    BLLInstance.CreateOD_ZDSY_ZDSYQYZYCPYSSXXB_BY().DeleteAddTran(od_bbbbBsy.BXH, listBy);
                    BLLInstance.CreateOD_ZDSY_ZDSYQYZYCPYSSXXB_LJ().DeleteAddTran(od_bbbbBsy.BXH, listLj);
                }
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("重点税源-主要产品与税收信息表-保存基础上期数据");
                #endregion
            }

            if ((int)activeSheetView.Tag == 804)
            {
                #region 保存财务信息表
                int bdh = 804;
                // The financial table keys its header by the season period string rather than the
                // month string, so one header serves the whole season.
                string sssq = OD_SB_Date.SeasonStringL;
                //查询是否存在
                OD_BB_BSY od_bbbbBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sssq);
                if (od_bbbbBsy == null)
                {
                    od_bbbbBsy = new OD_BB_BSY();
                    //主索引
                    od_bbbbBsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                    //表单编号
                    od_bbbbBsy.BDH = bdh;
                    //税款期
                    od_bbbbBsy.SSSQ = sssq;
                    od_bbbbBsy.LRSJ = DateTime.Now;
                    od_bbbbBsy.JZSJ = string.Empty;
                    od_bbbbBsy.QSSJ = string.Empty;
                    od_bbbbBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);

                    BLLInstance.CreateOD_BB_BSY().Add(od_bbbbBsy);
                    od_bbbbBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sssq);
                }

                if (od_bbbbBsy != null)
                {
                    od_bbbbBsy.LRSJ = DateTime.Now;
                    od_bbbbBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                    BLLInstance.CreateOD_BB_BSY().Update(od_bbbbBsy);
                    List<OD_ZDSY_ZDSYQYCWXXB> list = new List<OD_ZDSY_ZDSYQYCWXXB>();
                    // Reads 64 rows: grid rows 5–68 become LC 3–66. Only columns 2, 3 and 6–9 are
                    // read, and columns 4 and 5 are not saved.
                    for (int i = 0; i < 64; i++)
                    {
                        list.Add(new OD_ZDSY_ZDSYQYCWXXB()
                        {
                            BXH = od_bbbbBsy.BXH,
                            LC = i + 3,
                            YLJ1 = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 5, 2].Text),
                            YLJ2 = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 5, 3].Text),
                            NC1 = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 5, 6].Text),
                            QM1 = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 5, 7].Text),
                            NC2 = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 5, 8].Text),
                            QM2 = OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 5, 9].Text),
                        });
                    }


                    fpSpread1.StopCellEditing();
                    BLLInstance.CreateOD_ZDSY_ZDSYQYCWXXB().DeleteAddTran(od_bbbbBsy.BXH, list);
                }
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("重点税源-财务信息表-保存基础上期数据");
                #endregion
            }

            #region 保存问卷调查表
            // Questionnaire table: choice rows and numeric rows are combined into one list.
            if ((int)activeSheetView.Tag == 805)
            {
                int bdh = 805;
                string sssq = OD_SB_Date.MonthStringL;
                //查询是否存在
                OD_BB_BSY od_bbbbBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sssq);
                if (od_bbbbBsy == null)
                {
                    od_bbbbBsy = new OD_BB_BSY();
                    //主索引
                    od_bbbbBsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                    //表单编号
                    od_bbbbBsy.BDH = bdh;
                    //税款期
                    od_bbbbBsy.SSSQ = sssq;
                    od_bbbbBsy.LRSJ = DateTime.Now;
                    od_bbbbBsy.JZSJ = string.Empty;
                    od_bbbbBsy.QSSJ = string.Empty;
                    od_bbbbBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);

                    BLLInstance.CreateOD_BB_BSY().Add(od_bbbbBsy);
                    od_bbbbBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sssq);
                }

                if (od_bbbbBsy != null)
                {
                    od_bbbbBsy.LRSJ = DateTime.Now;
                    od_bbbbBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                    BLLInstance.CreateOD_BB_BSY().Update(od_bbbbBsy);
                    List<OD_ZDSY_ZDSYQYJQDCWJB> listDchz = new List<OD_ZDSY_ZDSYQYJQDCWJB>();

                    // Questions 1–33 read a choice from column 1 of grid row i + 2. The seven
                    // skipped indexes (4, 5, 9, 16, 19, 22, 27) produce no row, so this loop adds
                    // 26 items with LC equal to i.
                    for (int i = 1; i <= 33; i++)
                    {
                        if ((i == 4) || (i == 5) || (i == 9) || (i == 16) || (i == 19) || (i == 22) || (i == 27))
                        { continue; }

                        OD_ZDSY_ZDSYQYJQDCWJB itemDchz = new OD_ZDSY_ZDSYQYJQDCWJB();
                        itemDchz.BXH = od_bbbbBsy.BXH;
                        itemDchz.LC = i;

                        // YYC becomes -1 whenever there is no usable choice: a null cell value, a
                        // value whose text is "-1", or a value that fails the cast below.
                        if (activeSheetView.Cells[i + 2, 1].Value != null)
                        {
                            try
                            {
                                if (activeSheetView.Cells[i + 2, 1].Value.ToString() != "-1")
                                {
                                    // The unboxing cast succeeds only if Value is a boxed Int32.
                                    // Any other boxed type, such as a double or a string, throws
                                    // InvalidCastException, which the catch turns into -1.
                                    itemDchz.YYC = (decimal)(Int32)activeSheetView.Cells[i + 2, 1].Value;
                                }
                                else
                                {
                                    itemDchz.YYC = -1;
                                }
                            }
                            catch
                            {
                                itemDchz.YYC = -1;
                            }
                        }
                        else
                        {
                            itemDchz.YYC = -1;
                        }

                        // The other three value columns carry no data for question rows and are
                        // stored as zero.
                        itemDchz.SNTQ = 0;
                        itemDchz.QNYC = 0;
                        itemDchz.QNSJ = 0;

                        fpSpread1.StopCellEditing();
                        listDchz.Add(itemDchz);
                    }

                    // Seven numeric rows follow: grid rows 38–44 become LC 35–41, with columns 1–4
                    // read as decimals into YYC, SNTQ, QNYC and QNSJ. No item gets LC 34.
                    for (int i = 0; i < 7; i++)
                    {
                        OD_ZDSY_ZDSYQYJQDCWJB itemDchz = new OD_ZDSY_ZDSYQYJQDCWJB();
                        itemDchz.BXH = od_bbbbBsy.BXH;
                        itemDchz.LC = i + 35;

                        itemDchz.YYC =  OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 38, 1].Text);
                        itemDchz.SNTQ =  OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 38, 2].Text);
                        itemDchz.QNYC =  OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 38, 3].Text);
                        itemDchz.QNSJ =  OD_DataConvert.GetDecimalFromCellText(activeSheetView.Cells[i + 38, 4].Text);
                        

                        fpSpread1.StopCellEditing();
                        listDchz.Add(itemDchz);
                    }

                    // One call saves all 33 items, 26 question rows and 7 numeric rows, under this
                    // header's BXH.
                    BLLInstance.CreateOD_ZDSY_ZDSYQYJQDCWJB().DeleteAddTran(od_bbbbBsy.BXH, listDchz);
                }
                // Logged even when the header could not be found or created.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("重点税源-问卷调查表-保存基础上期数据");
            }
            #endregion

            //写入是否编辑状态
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)activeSheetView.Tag, false);
        }
        #endregion

        #region 装载上期数据
        /// <summary>
        /// 装载上期数据
        /// </summary>
        private void LoadSQSJ() {
            //装载新版本上期数据
            LoadZdsySQSJ_DB();
        }

        #endregion
    }
}
