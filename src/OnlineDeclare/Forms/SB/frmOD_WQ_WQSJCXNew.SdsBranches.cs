/*
 * Loads saved declaration data into FarPoint Spread sheets for several tax forms. Each loader
 * writes company header text from PublicInfo.Sys_Comp, then looks up the saved OD_BB_BSY header
 * for the taxpayer number, a form code and the period name from GetShuiQi. When a header is found,
 * its SFGSJY flag restores the tsbFormula toggle and its BXH key selects the detail records that
 * are copied into fixed cell positions. The table loaders call AddLineFPB or AddLine02 first so
 * that every record has a row to land in. The lock rules and the event handlers run against the
 * shared fpSpread1 control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    /// <summary>
    /// 外勤396-外勤涉及生产申报完成主窗体
    /// </summary>
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        /// <summary>
        /// Fills the form 132 sheet. With no saved header it writes default period dates,
        /// configured agreement dates and, in one case, a total carried over from the form 120
        /// record. With a saved header it restores the toggle and copies the stored rows.
        /// </summary>
        private void LoadOD_ZZ_XGM_DQDEZXSBB(SheetView sv)
        {
            // Any exception in this method is only logged under the form's title and no message is
            // shown, so the sheet can stay partly filled with nothing visible to the user.
            try
            {
                List<string> SheetNameList = new List<string>();
                // BSQMC names the current period. It is passed together with the taxpayer number
                // and a form code to find that period's saved header.
                string BSQMC = GetShuiQi();

                OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 132, BSQMC);
                // The header cells are written before the saved-record check, so they show the
                // current company data in both branches.
                sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH.ToString());
                sv.Cells[1, 10].Text = GetSpanStringByPick1();
                sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC.ToString());

                if (bsy == null)
                {
                    #region 设置本期所属期间与填表日期

                    // Both strings start empty, and only the month or season branch below replaces
                    // them.
                    string MonthStart = "";
                    string MonthEnd = "";

                    //月度
                    if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                    {
                        MonthStart = OD_SB_Date.MonthStartString;
                        MonthEnd = OD_SB_Date.MonthEndString;
                    }
                    //季度
                    if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                    {
                        // These two checks are separate ifs rather than else-if. Since ZZ_XGMLX
                        // cannot be both 20 and 30, at most one of them assigns.
                        MonthStart = OD_SB_Date.SeasonStartString;
                        MonthEnd = OD_SB_Date.SeasonEndString;
                    }

                    // The same period start and end go on all four data rows, 4 to 7. If ZZ_XGMLX
                    // is neither 20 nor 30, both strings stay empty and go through the converter
                    // as they are.
                    for (int i = 4; i <= 7; i++)
                    {
                        // Columns 5 and 6 get converted date Values here, not Text. The
                        // saved-record branch instead sets their Text from ToString.
                        sv.Cells[i, 5].Value = OD_DataConvert.GetDatetimeFromCellText2(MonthStart);
                        sv.Cells[i, 6].Value = OD_DataConvert.GetDatetimeFromCellText2(MonthEnd);
                    }
                    #endregion

                    // Rows 4 and 5 both read the same agreement date setting. Rows 6 and 7 each
                    // read their own setting.
                    sv.Cells[4, 8].Text = new OD_SB_Config().GetValue(EnumOD_SB_Config.单位税收协议管征日期);

                    sv.Cells[5, 8].Text = new OD_SB_Config().GetValue(EnumOD_SB_Config.单位税收协议管征日期);

                    sv.Cells[6, 8].Text = new OD_SB_Config().GetValue(EnumOD_SB_Config.单位纳税人定期定额单户代征协议截止日期);

                    sv.Cells[7, 8].Text = new OD_SB_Config().GetValue(EnumOD_SB_Config.单位纳税人定期定额委托代征协议截止日期);

                    //define by 2015-1-28 找出上月数据
                    if ((int)sv.Tag == 132)
                    {
                        // This carry-over only runs in the no-record branch. It needs the sheet's
                        // Tag to unbox as int 132 and IFCZ(120) to return "Y". It then looks up
                        // the form 120 header under the same BSQMC.
                        if (IFCZ(120) == "Y")
                        {
                            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY()
                                .GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, BSQMC);
                            if (model != null)
                            {
                                // The filter is built as text from the header's BXH, so the detail
                                // list holds only that header's records.
                                List<OD_ZZ_XGM_ZB> zbModelList = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH = " + model.BXH);
                                if (zbModelList != null && zbModelList.Count > 0)
                                {
                                    // Find returns null when no record has LC 22, and then .BQYSHW
                                    // throws. The outer catch only logs that error, so the
                                    // remaining cells stay unfilled.
                                    decimal taxableGoodsAndServices = Convert.ToDecimal(zbModelList.Find(o => o.LC == 22).BQYSHW) + Convert.ToDecimal(zbModelList.Find(o => o.LC == 22).BQYSFW);
                                    sv.Cells[4, 3].Text = taxableGoodsAndServices.ToString();
                                    sv.Cells[5, 3].Text = taxableGoodsAndServices.ToString();
                                    sv.Cells[6, 3].Text = taxableGoodsAndServices.ToString();
                                    sv.Cells[7, 3].Text = taxableGoodsAndServices.ToString();
                                }
                            }
                        }
                    }
                }
                else if (bsy != null)
                {
                    // The saved SFGSJY flag restores the formula-check toggle. The handler is
                    // called directly so its effect applies even if Checked did not change.
                    if (bsy.SFGSJY == 1)//启动公式校验程序
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    //加载【主体 - 增值税定期定额纳税人申报表】
                    List<OD_ZZ_XGM_DQDEZXSBB> zbModelList = BLLInstance.CreateOD_ZZ_XGM_DQDEZXSBB().GetModelList("BXH = " + bsy.BXH);
                    // Saved rows map to sheet rows from 4 onward in list order, not by line
                    // number. Their order therefore decides where each record lands.
                    if (zbModelList.Count > 0)
                    {
                        // An empty list skips the loop and leaves the template rows as they are.
                        // Only the toggle is applied in that case.
                        for (int i = 0; i < zbModelList.Count; i++)
                        {
                            sv.Cells[i + 4, 1].Text = zbModelList[i].ZSPM;
                            sv.Cells[i + 4, 2].Text = zbModelList[i].ZSZM;

                            // Cells already showing "--" are not applicable and keep the marker.
                            // Columns 1, 2 and 11 are text columns and are always overwritten.
                            if (!sv.Cells[i + 4, 3].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 3].Text = zbModelList[i].YSX.ToString();
                            }

                            if (!sv.Cells[i + 4, 4].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 4].Text = zbModelList[i].JSYJ.ToString();
                            }

                            if (!sv.Cells[i + 4, 5].Text.Contains("--"))
                            {
                                // Here the period bounds become Text through ToString. This
                                // differs from the date Values that the no-record branch writes
                                // into the same columns.
                                sv.Cells[i + 4, 5].Text = zbModelList[i].SKSSQQ.ToString();
                            }

                            if (!sv.Cells[i + 4, 6].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 6].Text = zbModelList[i].SKSSQZ.ToString();
                            }

                            if (!sv.Cells[i + 4, 7].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 7].Text = zbModelList[i].HDJSYJ.ToString();
                            }

                            if (!sv.Cells[i + 4, 8].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 8].Text = zbModelList[i].SLZSL.ToString();
                            }

                            if (!sv.Cells[i + 4, 9].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 9].Text = zbModelList[i].BQYNSE.ToString();
                            }

                            if (!sv.Cells[i + 4, 10].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 10].Text = zbModelList[i].HDYNSE.ToString();
                            }

                            sv.Cells[i + 4, 11].Text = zbModelList[i].JMXZ;

                            if (!sv.Cells[i + 4, 12].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 12].Text = zbModelList[i].JMSE.ToString();
                            }

                            if (!sv.Cells[i + 4, 13].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 13].Text = zbModelList[i].BQYJSE.ToString();
                            }

                            if (!sv.Cells[i + 4, 14].Text.Contains("--"))
                            {
                                sv.Cells[i + 4, 14].Text = zbModelList[i].BQYBTSE.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike Load_SB_ZZSYJ, this catch shows no warning to the user.
                Log.Error("增值税定期定额自行申报表",ex);
            }
        }

        //define by 2015-7-9
        private void Load_SB_ZZSYJ(SheetView sv)
        {
            // Fills the form 131 sheet. The header cells come first. Then, when a saved header
            // exists, the project fields come from the first OD_ZZ_YJ_0 record and the amount rows
            // come from the OD_ZZ_YJ_1 records. An exception shows a warning with its message and
            // is logged.
            try
            {
                string BSQMC = GetShuiQi();
                // The same BSQMC period name selects the saved form 131 header.
                OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 131, BSQMC);
                sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
                // NSRLB 1 pre-fills "是" in the general-method cell and anything else fills "否". A
                // saved record below overrides this from SFYBJSFF.
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    sv.Cells[2, 5].Text = "是";
                }
                else
                {
                    sv.Cells[2, 5].Text = "否";
                }
                sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                // Both branches set the same period text, so the taxpayer type currently does not
                // change the header.
                if ((PublicInfo.Sys_Comp.NSRLB == 2 && PublicInfo.Sys_Comp.ZZ_XGMLX == 30) //外勤查账征收小规模“跨地区提供建筑服务”
                    || (PublicInfo.Sys_Comp.NSRLB == 1 && new OD_SB_Config().GetValue(EnumOD_SB_Config.单位小规模纳税人缴纳经营税种) == "30"))//定期定额户建筑服务
                {
                    sv.Cells[1, 0].Text = GetSpanStringByPick1();
                }
                else
                {
                    sv.Cells[1, 0].Text = GetSpanStringByPick1();//按月
                }
                // With no saved header the method leaves tsbFormula as it stands and skips the
                // recalculation at the end.
                if (bsy != null)
                {
                    if (bsy != null)
                    {
                        if (bsy.SFGSJY == 1)//启动公式校验程序
                        {
                            tsbFormula.Checked = true;
                            tsbFormula_CheckedChanged(null, null);
                        }
                        else
                        {
                            tsbFormula.Checked = false;
                            tsbFormula_CheckedChanged(null, null);
                        }
                        // Both lists are keyed by the same BXH. Only the first OD_ZZ_YJ_0 record
                        // is read, so any further ones are ignored.
                        IList<OD_ZZ_YJ_0> y0 = BLLInstance.CreateOD_ZZ_YJ_0().GetModelList("BXH = " + bsy.BXH);
                        IList<OD_ZZ_YJ_1> y1 = BLLInstance.CreateOD_ZZ_YJ_1().GetModelList("BXH = " + bsy.BXH);

                        if (y0.Count > 0)
                        {
                            // Trim throws if a saved field is null. The catch then shows a warning
                            // and logs the error, and the remaining cells stay unfilled.
                            sv.Cells[2, 5].Text = y0[0].SFYBJSFF.Trim();  //是否是一般计税方法
                            sv.Cells[4, 2].Text = y0[0].XMBH.Trim();  //项目编号
                            sv.Cells[4, 4].Text = y0[0].XMMC.Trim();  //项目名称
                            sv.Cells[5, 2].Text = y0[0].XMDZ.Trim();  //项目地址
                        }

                        for (int i = 0; i < y1.Count; i++)
                        {
                            // Stored line numbers LC start at 1 and the data rows start at sheet
                            // row 9, so LC 1 lands on row 9 and LC n on row n + 8.
                            int row = y1[i].LC - 1 + 9;
                            // This check trims the text and compares it exactly with "--". A cell
                            // holding other text around the dashes is therefore overwritten,
                            // unlike the Contains checks elsewhere.
                            if (sv.Cells[row, 2].Text.Trim() != "--")
                            {
                                sv.Cells[row, 2].Text = y1[i].XSE.ToString();  //收取的销售款项或工程款
                            }
                            if (sv.Cells[row, 3].Text.Trim() != "--")
                            {
                                sv.Cells[row, 3].Text = y1[i].KCJE.ToString();  //扣减金额
                            }
 
                            if (sv.Cells[row, 4].Text.Trim() != "--")
                            {
                                // The rate is assigned as a Value rather than as Text, so the
                                // cell's own format decides how it is shown.
                                sv.Cells[row, 4].Value = y1[i].YZL;   //预征率
                            }
                           
                            if (sv.Cells[row, 5].Text.Trim() != "--")
                            {
                                sv.Cells[row, 5].Text = y1[i].YZSE.ToString();  //应征税额
                            }
                        
                        }

                    }
                    else
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    // This recalculates dependent cells once after all stored values are loaded.
                    // It is only reached when a saved record exists.
                    fpSpread1_Change(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("加载主表出错。\r\n" + ex.Message);
                Log.Error(ex);
            }
        }



        /// <summary>
        /// Fills the form 513 allocation sheet. It has no try/catch, so any exception here reaches
        /// the caller.
        /// </summary>
        private void Load_SDS_FZJG_JGFP(SheetView sv)
        {


            // The period text is set before the lookup, so it appears even when nothing is saved.
            sv.Cells[1, 0].Text = GetSpanStringByPick1();

            string BSQMC = GetShuiQi();

            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 513, BSQMC);
            if (bsy != null)
            {

                if (bsy.SFGSJY == 1)//启动公式校验程序
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // The list order from GetModelList decides the row each record lands in, and the
                // last record is read as the summary.
                IList<OD_SD_FZJG_YJ_FPB> boy_FZJG_YJ_FPB = BLLInstance.CreateOD_SD_FZJG_YJ_FPB().GetModelList("BXH = " + bsy.BXH);

                // The template already holds two data rows, so only Count - 2 extra rows are
                // added. With 5 records, 3 rows are added, giving rows 7 to 11. With 0 or 1 record
                // the loop adds none.
                for (int i = 0; i < boy_FZJG_YJ_FPB.Count - 2; i++)
                {
                    // The rows have to be added before the value loop below, because records past
                    // the second write to rows 9 onward.
                    AddLineFPB();
                }

                // The last record is the summary row. It gets the amount columns but not the
                // taxpayer number and name, which are taken from it separately after the loop.
                for (int i = 0; i < boy_FZJG_YJ_FPB.Count; i++)
                {
                    // Example with 3 records: records 0 and 1 fill rows 7 and 8 with number, name
                    // and amounts. Record 2 fills row 9 with amounts only.
                    if (i != boy_FZJG_YJ_FPB.Count - 1)
                    {
                        sv.Cells[i + 7, 1].Text = boy_FZJG_YJ_FPB[i].NSRSBH.ToString();
                        sv.Cells[i + 7, 2].Text = boy_FZJG_YJ_FPB[i].FZJGMC.ToString();
                    }
                    // The amounts go to columns 4, 6, 8, 10 and 11, skipping the columns in
                    // between.
                    sv.Cells[i + 7, 4].Text = boy_FZJG_YJ_FPB[i].SRZE.ToString();
                    sv.Cells[i + 7, 6].Text = boy_FZJG_YJ_FPB[i].GZZE.ToString();
                    sv.Cells[i + 7, 8].Text = boy_FZJG_YJ_FPB[i].ZCZE.ToString();
                    sv.Cells[i + 7, 10].Text = boy_FZJG_YJ_FPB[i].FPBL.ToString();
                    sv.Cells[i + 7, 11].Text = boy_FZJG_YJ_FPB[i].FPSE.ToString();
                }

                // This assumes at least one record. An empty list makes Count - 1 equal -1 and
                // throws, and this method has no try/catch.
                sv.Cells[4, 0].Text = boy_FZJG_YJ_FPB[boy_FZJG_YJ_FPB.Count - 1].ZJGNSRSBH.ToString();
                // Only the summary name goes to row 2, column 1. The number and the four amounts
                // all go to row 4.
                sv.Cells[2, 1].Text = boy_FZJG_YJ_FPB[boy_FZJG_YJ_FPB.Count - 1].ZJGNSRMC.ToString();
                sv.Cells[4, 2].Text = boy_FZJG_YJ_FPB[boy_FZJG_YJ_FPB.Count - 1].YNSSDE.ToString();
                sv.Cells[4, 4].Text = boy_FZJG_YJ_FPB[boy_FZJG_YJ_FPB.Count - 1].ZJGFTSDSE.ToString();
                sv.Cells[4, 8].Text = boy_FZJG_YJ_FPB[boy_FZJG_YJ_FPB.Count - 1].ZJGCZJZFPSDSE.ToString();
                sv.Cells[4, 10].Text = boy_FZJG_YJ_FPB[boy_FZJG_YJ_FPB.Count - 1].FZJGFTSDSE.ToString();
            }
            else
            {
                // With no saved header, formula checking starts on and the template cells keep
                // their defaults.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

        }

        /// <summary>
        /// Fills the form 510 sheet, then locks cell blocks based on company settings. The lock
        /// rules run whether or not a saved header exists. This method has no try/catch.
        /// </summary>
        private void Load_SDS_SBBA(SheetView sv)
        {
            sv.Cells[2, 0].Text = GetSpanStringByPick1();
            sv.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[4, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            string BSQMC = GetShuiQi();

            // The header text cells above are filled first, so they show even when no saved header
            // is found.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, BSQMC);
            if (bsy != null)
            {

                if (bsy.SFGSJY == 1)//启动公式校验程序
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Each record's LC picks its row as LC + 5. Example: LC 2 writes row 7, with BQJE
                // in column 3 and LJJE in column 4.
                IList<OD_SD_YJ_ZB_CZZS> areaModelList = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH = " + bsy.BXH);

                for (int i = 0; i < areaModelList.Count; i++)
                {
                    // Records at these list positions are skipped because their rows are headings
                    // or computed lines, not ordinary data. Only position 33 writes a value, and
                    // only its cumulative amount (column 4 data into column 3).
                    if (i == 0 || i == 17 || i == 24 || i == 26 || i == 33)//第1、第18、第25、第27、第34行，不加载常规数据
                    {
                        if (i == 33)
                        {
                            // This uses the record's LC, not i, so the skipped positions only line
                            // up with the intended rows if the list comes back ordered by LC with
                            // no gaps.
                            sv.Cells[areaModelList[i].LC + 5, 3].Value = areaModelList[i].LJJE.ToString();
                        }
                        continue;
                    }
                    // Cells pre-filled with "--" are not applicable on the form and keep that
                    // marker instead of taking a stored value.
                    if (!sv.Cells[areaModelList[i].LC + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[areaModelList[i].LC + 5, 3].Text = areaModelList[i].BQJE.ToString();
                    }
                    if (!sv.Cells[areaModelList[i].LC + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[areaModelList[i].LC + 5, 4].Text = areaModelList[i].LJJE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            //境内企业选择实际预缴方式后，锁定不需要的框
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                // YJFS values other than 1, 2 or 3 lock nothing. QYDM values other than 23 or 22
                // skip both lock sets.
                if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 1)
                {
                    // The locks target fpSpread1.ActiveSheet, not sv, so they reach this form only
                    // when sv is the active sheet.
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 24, 31, 3, 4);
                }
                else if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 2)
                {
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 7, 22, 3, 4);
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 31, 31, 3, 4);
                }
                else if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 3)
                {
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 7, 29, 3, 4);
                }
            }
            //非居民判断实际预缴方式后，锁定不需要的框
            else if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 1 || PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 2)
                {
                    // For QYDM 22, methods 1 and 2 share the same single lock.
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 31, 31, 3, 4);
                }
                else if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 3)
                {
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 7, 29, 3, 4);
                }
            }

            //案件18725 境内企业选择是否为跨地区经营进行统一计算汇总纳税企业分支机构后，锁定不需要的框
            if (PublicInfo.Sys_Comp.SD_SFFZJG == 1)
            {
                // This check runs apart from the QYDM rules, so its locks add to any set above.
                FpSOperater.LockBlock(fpSpread1.ActiveSheet, 37, 38, 3, 4);
            }
            if (PublicInfo.Sys_Comp.SD_SFFZJG == 2)
            {
                FpSOperater.LockBlock(fpSpread1.ActiveSheet, 7, 33, 3, 4);
                FpSOperater.LockBlock(fpSpread1.ActiveSheet, 36, 36, 3, 4);
            }


        }

        /// <summary>
        /// Fills the form 512 table. The header text is written first, then the saved rows are
        /// placed by LC. This method has no try/catch.
        /// </summary>
        private void Load_SDS_KJBG(SheetView sv)
        {


            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            sv.Cells[3, 0].Text = string.Format("扣缴义务人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("扣缴义务人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);


            string BSQMC = GetShuiQi();
            // The BSQMC from GetShuiQi and form code 512 select the saved header.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 512, BSQMC);
            if (bsy != null)
            {

                if (bsy.SFGSJY == 1)//启动公式校验程序
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Each record keeps its LC, which gives its target row. The table must already
                // reach row LC + 6 for every record.
                IList<OD_SD_KJBGB_CZZS> areaModelList = BLLInstance.CreateOD_SD_KJBGB_CZZS().GetModelList("BXH = " + bsy.BXH);

                // The template holds one data row, so Count - 1 rows are added. For example, 3
                // records give 2 added rows.
                if (areaModelList.Count > 1)
                {
                    for (int i = 0; i < areaModelList.Count - 1; i++)
                    {
                        // Rows are added before any value is written, so that rows past the
                        // template row exist when the loop reaches them.
                        AddLine02();
                    }
                }

                for (int i = 0; i < areaModelList.Count; i++)
                {
                    // Template cells containing "_" are placeholders that must not be overwritten.
                    // Rows are addressed by LC + 6, so LC 1 lands on row 7.
                    if (!sv.Cells[areaModelList[i].LC + 6, 0].Text.Contains("_"))
                    {
                        // The text fields are assigned as they are stored. The numeric fields from
                        // RMBJE onward go through ToString.
                        sv.Cells[areaModelList[i].LC + 6, 0].Text = areaModelList[i].NSRSBH;
                    }
                    if (!sv.Cells[areaModelList[i].LC + 6, 1].Text.Contains("_"))
                    {
                        sv.Cells[areaModelList[i].LC + 6, 1].Text = areaModelList[i].NSRMC;
                    }
                    if (!sv.Cells[areaModelList[i].LC + 6, 2].Text.Contains("_"))
                    {
                        sv.Cells[areaModelList[i].LC + 6, 2].Text = areaModelList[i].GJMC;
                    }
                    if (!sv.Cells[areaModelList[i].LC + 6, 3].Text.Contains("_"))
                    {
                        sv.Cells[areaModelList[i].LC + 6, 3].Text = areaModelList[i].SDXMMC;
                    }
                    if (!sv.Cells[areaModelList[i].LC + 6, 4].Text.Contains("_"))
                    {
                        sv.Cells[areaModelList[i].LC + 6, 4].Text = areaModelList[i].HTH;
                    }
                    if (!sv.Cells[areaModelList[i].LC + 6, 5].Text.Contains("_"))
                    {
                        sv.Cells[areaModelList[i].LC + 6, 5].Text = areaModelList[i].HTMC;
                    }
                    if (!sv.Cells[areaModelList[i].LC + 6, 6].Text.Contains("_"))
                    {
                        sv.Cells[areaModelList[i].LC + 6, 6].Text = areaModelList[i].QDRQ;
                    }
                    if (!sv.Cells[areaModelList[i].LC + 6, 7].Text.Contains("_"))
                    {
                        sv.Cells[areaModelList[i].LC + 6, 7].Text = areaModelList[i].RMBJE.ToString();
                    }
                    if (!sv.Cells[areaModelList[i].LC + 6, 8].Text.Contains("_"))
                    {
                        sv.Cells[areaModelList[i].LC + 6, 8].Text = areaModelList[i].WBMC;
                    }
                    if (!sv.Cells[areaModelList[i].LC + 6, 9].Text.Contains("_"))
                    {
                        sv.Cells[areaModelList[i].LC + 6, 9].Text = areaModelList[i].WBJE.ToString();
                    }
                    if (!sv.Cells[areaModelList[i].LC + 6, 10].Text.Contains("_"))
                    {
                        sv.Cells[areaModelList[i].LC + 6, 10].Text = areaModelList[i].HL.ToString();
                    }
                    if (!sv.Cells[areaModelList[i].LC + 6, 11].Text.Contains("_"))
                    {
                        sv.Cells[areaModelList[i].LC + 6, 11].Text = areaModelList[i].ZRMB.ToString();
                    }
                    if (!sv.Cells[areaModelList[i].LC + 6, 12].Text.Contains("_"))
                    {
                        sv.Cells[areaModelList[i].LC + 6, 12].Text = areaModelList[i].RMBHJ.ToString();
                    }
                    if (!sv.Cells[areaModelList[i].LC + 6, 13].Text.Contains("_"))
                    {
                        sv.Cells[areaModelList[i].LC + 6, 13].Text = areaModelList[i].KCE.ToString();
                    }
                    if (!sv.Cells[areaModelList[i].LC + 6, 14].Text.Contains("_"))
                    {
                        sv.Cells[areaModelList[i].LC + 6, 14].Text = areaModelList[i].YNSSDE.ToString();
                    }
                    if (!sv.Cells[areaModelList[i].LC + 6, 15].Text.Contains("_"))
                    {
                        sv.Cells[areaModelList[i].LC + 6, 15].Text = areaModelList[i].SL.ToString();
                    }
                    if (!sv.Cells[areaModelList[i].LC + 6, 16].Text.Contains("_"))
                    {
                        sv.Cells[areaModelList[i].LC + 6, 16].Text = areaModelList[i].KJSDE.ToString();
                    }

                    // This commits any in-place edit after each row, so an open editor does not
                    // keep stale text over a value just written.
                    fpSpread1.StopCellEditing();
                }

            }
            else
            {
                // With no saved header, formula checking starts on and the single template row
                // stays empty.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Fills the form 511 allocation sheet with the same layout and row rules as
        /// Load_SDS_FZJG_JGFP, but from OD_SD_ZJG_YJ_FPB records. It has no try/catch.
        /// </summary>
        private void Load_SDS_ZJG_JGFP(SheetView sv)
        {


            sv.Cells[1, 0].Text = GetSpanStringByPick1();

            string BSQMC = GetShuiQi();

            // A different form code, 511, selects this sheet's saved header under the same period
            // name.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 511, BSQMC);
            if (bsy != null)
            {

                if (bsy.SFGSJY == 1)//启动公式校验程序
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_SD_ZJG_YJ_FPB> boy_ZJG_YJ_FPB = BLLInstance.CreateOD_SD_ZJG_YJ_FPB().GetModelList("BXH = " + bsy.BXH);

                // This follows the same row rule as the branch allocation form: two rows come with
                // the template and the last record is the summary. An empty list also fails at the
                // summary lookup below, with no catch.
                for (int i = 0; i < boy_ZJG_YJ_FPB.Count - 2; i++)
                {
                    AddLineFPB();
                }

                // Example with 4 records: 2 rows are added, records 0 to 2 fill rows 7 to 9 with
                // number and name, and record 3, the summary, fills row 10 with amounts only.
                for (int i = 0; i < boy_ZJG_YJ_FPB.Count; i++)
                {
                    if (i != boy_ZJG_YJ_FPB.Count - 1)
                    {
                        sv.Cells[i + 7, 1].Text = boy_ZJG_YJ_FPB[i].NSRSBH.ToString();
                        sv.Cells[i + 7, 2].Text = boy_ZJG_YJ_FPB[i].FZJGMC.ToString();
                    }
                    sv.Cells[i + 7, 4].Text = boy_ZJG_YJ_FPB[i].SRZE.ToString();
                    sv.Cells[i + 7, 6].Text = boy_ZJG_YJ_FPB[i].GZZE.ToString();
                    sv.Cells[i + 7, 8].Text = boy_ZJG_YJ_FPB[i].ZCZE.ToString();
                    sv.Cells[i + 7, 10].Text = boy_ZJG_YJ_FPB[i].FPBL.ToString();
                    sv.Cells[i + 7, 11].Text = boy_ZJG_YJ_FPB[i].FPSE.ToString();
                }

                // The last record also supplies the header values. Its number goes to row 4,
                // column 0, and the four amounts go to columns 2, 4, 8 and 10 of row 4.
                sv.Cells[4, 0].Text = boy_ZJG_YJ_FPB[boy_ZJG_YJ_FPB.Count - 1].ZJGNSRSBH.ToString();
                sv.Cells[2, 1].Text = boy_ZJG_YJ_FPB[boy_ZJG_YJ_FPB.Count - 1].ZJGNSRMC.ToString();
                sv.Cells[4, 2].Text = boy_ZJG_YJ_FPB[boy_ZJG_YJ_FPB.Count - 1].YNSSDE.ToString();
                sv.Cells[4, 4].Text = boy_ZJG_YJ_FPB[boy_ZJG_YJ_FPB.Count - 1].ZJGFTSDSE.ToString();
                sv.Cells[4, 8].Text = boy_ZJG_YJ_FPB[boy_ZJG_YJ_FPB.Count - 1].ZJGCZJZFPSDSE.ToString();
                sv.Cells[4, 10].Text = boy_ZJG_YJ_FPB[boy_ZJG_YJ_FPB.Count - 1].FZJGFTSDSE.ToString();

            }
            else
            {
                // Without a saved header, formula checking is switched on and nothing else is
                // loaded.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

        }
    }
}
