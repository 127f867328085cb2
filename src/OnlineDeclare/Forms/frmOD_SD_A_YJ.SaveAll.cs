/*
 * Validates and saves the monthly or quarterly prepayment declaration workbook of the form class,
 * one Farpoint sheet per report. Each sheet's Tag holds the integer value of its EnumOD_BB member,
 * and that value picks both the validation rule and the save routine. Save_SB_All first visits
 * every sheet through the form's tab handlers, then checks each loaded sheet and stops at the
 * first one that fails, and only then saves. Each save routine finds or creates a report header
 * (OD_BB_BSY) for the taxpayer, report and current period, then replaces that header's detail rows
 * in one DeleteAddTran call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Http4J;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 检查申报数据

        /// <summary>
        /// 检查表单数据是否满足最基本的情况。
        /// </summary>
        private bool Check_DataBiaojian(SheetView sv)
        {
            // Ends any cell edit still open, so the Text values read below include what the user
            // has just typed.
            fpSpread1.StopCellEditing();
            // Takes a local copy of the current tax period, which is used to look up the main
            // report header.
            string pubSQ_tmp = pubSQ;

            //当前激活的工作簿
            int iSheetIndex = (int)sv.Tag;

            #region 月（季）度预缴纳税申报表(A类)


            // The enum's GetHashCode returns its underlying integer, which is the same value
            // stored in the sheet Tag, so this compares report identities.
            if (iSheetIndex == EnumOD_BB.OD_SD_YJA_ZB.GetHashCode())
            {
                if (tsbFormula.Checked)
                {
                }

            }

            #endregion

            #region 免税收入、减计收入、所得减免等优惠明细表

            if (iSheetIndex == EnumOD_BB.OD_SD_YJA_MSSR.GetHashCode())
            {
                // Loads the saved header of the main A report for the same taxpayer and period;
                // the cross-check below runs only when that header exists and IFCZ returns "Y" for
                // it.
                OD_BB_BSY bsyModel_1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_BB.OD_SD_YJA_ZB.GetHashCode(), pubSQ_tmp);
                if (bsyModel_1 != null && IFCZ(EnumOD_BB.OD_SD_YJA_ZB.GetHashCode()) == "Y")
                {
                    // Reads the main report's saved rows rather than its sheet, so the check uses
                    // the last saved main-report figures, not any edits that are still unsaved.
                    List<OD_SD_YJA_ZB_YJNSSBB> yjnssbbLst = BLLInstance.CreateOD_SD_YJA_ZB_YJNSSBB().GetModelList("BXH=" + bsyModel_1.BXH);

                    //当《企业所得税月（季）度预缴纳税申报表(A类)》（A200000）第3+4-5行减本表第1+16+24行小于等于零时，
                    //《免税收入、减计收入、所得减免等优惠明细表》第29至40行都必须为0 
                    //当《企业所得税月（季）度预缴纳税申报表(A类)》（A200000）第3+4-5行减本表第1+16+24行大于零时，
                    //《免税收入减计收入所得减免等优惠明细表》第29应小于等于
                    //《企业所得税月（季）度预缴纳税申报表(A类)》
                    //第3+4-5行减《免税收入减计收入所得减免等优惠明细表》第1+16+24行。”
                    if (yjnssbbLst.Count > 0)
                    {
                        // Each line number is matched by LC, and BNLJJE is that line's
                        // year-to-date amount.
                        decimal jd_left_1 = Convert.ToDecimal(yjnssbbLst.Find(o => o.LC == 3).BNLJJE);
                        decimal jd_left_2 = Convert.ToDecimal(yjnssbbLst.Find(o => o.LC == 4).BNLJJE);
                        decimal jd_left_3 = Convert.ToDecimal(yjnssbbLst.Find(o => o.LC == 5).BNLJJE);
                        decimal jd_left = jd_left_1 + jd_left_2 - jd_left_3; //企业所得税月（季）度预缴纳税申报表(A类)3+4-5
                        decimal jd_right_1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 2].Text);
                        decimal jd_right_2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 2].Text);
                        decimal jd_right_3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, 2].Text);
                        decimal jd_right_4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[32, 2].Text);
                        decimal jd_right = jd_right_1 + jd_right_2 + jd_right_3;//免税收入、减计收入、所得减免等优惠明细表 1+16+24
                        decimal jd = jd_left - jd_right;

                        #region 当《企业所得税月（季）度预缴纳税申报表(A类)》（A200000）第3+4-5行减本表第1+16+24行小于等于零时，

                        if (jd <= 0)
                        {
                            for (int iRow = 32; iRow <= 43; iRow++)
                            {
                                decimal jd_2_left = OD_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 2].Text);
                                if (jd_2_left != 0)
                                {
                                    MessageEx.ShowWarnMsg("当《企业所得税月（季）度预缴纳税申报表(A类)》（A200000）第3+4-5行减本表第1+16+24行小于等于零时，《免税收入、减计收入、所得减免等优惠明细表》第29至40行都必须为0。保存失败");
                                    return false;
                                }
                            }
                        }


                        #endregion

                        #region 当《企业所得税月（季）度预缴纳税申报表(A类)》（A200000）第3+4-5行减本表第1+16+24行不大于零时

                        if (jd <= 0 && jd_right_4 != 0)
                        {
                            MessageEx.ShowWarnMsg("当《企业所得税月（季）度预缴纳税申报表(A类)》（A200000）第3+4-5行减本表第1+16+24行小于等于零时，《免税收入减计收入所得减免等优惠明细表》第29应等于0。保存失败");
                            return false;
                        }

                        
                        #endregion

                        #region 当《企业所得税月（季）度预缴纳税申报表(A类)》（A200000）第3+4-5行减本表第1+16+24行大于零时

                        if (jd > 0 && jd_right_4 > jd)
                        {
                            MessageEx.ShowWarnMsg("当《企业所得税月（季）度预缴纳税申报表(A类)》（A200000）第3+4-5行减本表第1+16+24行大于零时，《免税收入减计收入所得减免等优惠明细表》第29应小于等于《企业所得税月（季）度预缴纳税申报表(A类)》第3+4-5行减《免税收入减计收入所得减免等优惠明细表》第1+16+24行。保存失败");
                            return false;  
                        }


                        #endregion

                    }
                    
                }

                if (tsbFormula.Checked)
                {
                }

            }

            #endregion

            #region 高新技术企业优惠情况及明细表

            // This report has no rule here apart from the formula-check switch.
            if (iSheetIndex == EnumOD_BB.OD_SD_YJA_GXJSGS.GetHashCode())
            {
                if (tsbFormula.Checked)
                {
                }

            }

            #endregion

            #region 减免所得税优惠明细表

            if (iSheetIndex == EnumOD_BB.OD_SD_YJA_JMMX.GetHashCode())
            {
                decimal dm = OD_DataConvert.GetDecimalFromCellText(sv.Cells[32, 5].Text);
                object reliefOption = sv.Cells[32, 2].Value;
                if (dm != 0)
                {
                    // An empty option cell or the value -1 is treated as no choice made, and that
                    // is rejected whenever the amount is non-zero.
                    if (reliefOption == null || (reliefOption != null && Convert.ToInt32(reliefOption) == -1))
                    {
                        //当《减免所得税优惠明细表》第29行不等于0时，免征减征选项必须选择
                        MessageEx.ShowWarnMsg("《减免所得税优惠明细表》第29行不等于0时，免征减征选项必须选择，保存失败");
                        return false;
                    }
                }
                if (tsbFormula.Checked)
                {
                }

            }

            #endregion

            // Sheets whose Tag matches none of the reports above always pass.
            return true;
        }

        #endregion

        #region 保存本期申报表全部报表

        /// <summary>
        /// 保存报表-全部保存
        /// </summary>
        private void Save_SB_All()
        {
            //进度条
            frmProgress pgressBar = new frmProgress();

            // The first progress form is created again here, so the one built above is discarded.
            try
            {
                pgressBar = new frmProgress
                {
                    ProValue = 0,
                    Text = @"正在保存报表..."
                };

                // The first pass visits every sheet the way a tab switch would: it runs the
                // tab-click handler, then makes the sheet active and runs the sheet-changed
                // handler.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percent: with 4 sheets the values are 0, 25, 50 and 75, so the bar
                    // never reaches 100 in this loop.
                    pgressBar.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The caption is taken from pubXMLFileLst by position, so that list is
                    // expected to follow the sheet order.
                    pgressBar.Text = String.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    //当前激活的工作簿
                    try
                    {
                        //离开表格事件为触发编辑状态事件
                        fpSpread1_SheetTabClick(null, null);
                        //表格切换 事件
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A failure while switching to one sheet is only logged, and the loop
                        // moves on to the next sheet.
                        Log.Error(ex);
                    }
                }
                // This first progress form is closed without ever being shown.
                pgressBar.Close();


                //控件初始化状态，必须放在保存前，因为保存需要转到自己的标签进行，就可能导致跳转
                int i1 = 0;
                // Validates every sheet before anything is written, so a failure leaves every
                // table exactly as it was.
                while (i1 < fpSpread1.Sheets.Count)
                {
                    // Matches each sheet to its file entry by comparing JSTeaLibPath with the
                    // sheet name, not by position.
                    OD_XMLFileInfoEx xmlFile = pubXMLFileLst.FirstOrDefault(o => o.JSTeaLibPath == fpSpread1.Sheets[i1].SheetName);
                    // Sheets whose data was never loaded are not validated.
                    if (xmlFile.IsLoadData == false)
                    {
                        i1++;
                        continue;
                    }
                    else
                    {
                        //保存前数据检查
                        if (!Check_Data(fpSpread1.Sheets[i1]))
                        {
                            //激活当前不符合要求的工作簿
                            fpSpread1.ActiveSheet = fpSpread1.Sheets[i1];
                            // Returning inside the try also skips the operation log written at the
                            // end of this method.
                            return;
                        }

                    }

                    i1++;
                }


                // A new progress form is created and shown for the save pass.
                pgressBar = new frmProgress { ProValue = 0, Text = @"正在保存报表..." };
                pgressBar.Show();

                //循环保存各工作簿
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    pgressBar.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    pgressBar.Text = String.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    // Only four report types have save routines. The checks are independent ifs on
                    // the same Tag, so at most one of them matches.
                    if ((int)fpSpread1.Sheets[i].Tag == EnumOD_BB.OD_SD_YJA_ZB_CZZS.GetHashCode())
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == EnumOD_BB.OD_SD_YJA_KJBGB.GetHashCode())
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == EnumOD_BB.OD_SD_YJA_FPB.GetHashCode())
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == EnumOD_BB.OD_SD_YJA_ZB_CZLB.GetHashCode())
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }
                    //回写保存成功的状态
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }

                // Closes the progress form and reactivates this form, so the confirmation message
                // appears over it.
                pgressBar.Close();
                this.Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                // On any error the progress form is closed, the exception is logged and a general
                // message is shown. Earlier sheets stay saved, because each sheet commits on its
                // own.
                pgressBar.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            //写日志
            Pelbevio.eTax.Common.Public.PublicInfo pubOprLog = new Pelbevio.eTax.Common.Public.PublicInfo();
            // The operation log is written whether the save pass succeeded or failed, but not when
            // validation returned early.
            pubOprLog.AddOprLog("企业所得税-月报A-全部保存数据");
        }

        #endregion

        #region 报表-月（季）度预缴纳税申报表(A类)

        /// <summary>
        /// 保存申报表数据
        /// </summary>
        private void SaveSheet1(SheetView sv)
        {

            // The Tag is used only to look up the formula-check flag for this sheet in
            // pubXMLFileLst.
            int iSheetIndex = (int)sv.Tag;
            string pubSQ_tmp = pubSQ;
            // The header is keyed by taxpayer ID, report number and period, so each period has at
            // most one header that this lookup returns.
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                PublicInfo.Sys_Comp.NSRSBH,
                EnumOD_BB.OD_SD_YJA_ZB_CZZS.GetHashCode(),
                pubSQ_tmp);
            // On first save a header is inserted and then read back, so the detail rows below are
            // keyed by the stored header's BXH.
            if (bsy == null)
            {
                #region 报表说明表插入

                bsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = EnumOD_BB.OD_SD_YJA_ZB_CZZS.GetHashCode(),
                    SSSQ = pubSQ_tmp,
                    LRSJ = DateTime.Now,
                    JZSJ = String.Empty,
                    QSSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iSheetIndex)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                        PublicInfo.Sys_Comp.NSRSBH,
                        EnumOD_BB.OD_SD_YJA_ZB_CZZS.GetHashCode(),
                        pubSQ_tmp);
                #endregion
            }
            // This is still null only if the re-read after Add found nothing, and then nothing is
            // saved.
            if (bsy != null)
            {
                #region 区域编号、报表说明表和单元格样式表的数据实体插入

                //区域编号、报表说明表和单元格样式表的数据实体
                bsy.LRSJ = DateTime.Now;
                // The entry time and the formula-check flag are refreshed on every save, whether
                // the header is new or already existed.
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iSheetIndex);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(bsy);

                #endregion

                //《月（季）度预缴纳税申报表》信息
                List<OD_SD_YJ_ZB_CZZS> yjazbLst = new List<OD_SD_YJ_ZB_CZZS>();
                for (int i = 1; i <= 34; i++)
                {
                    OD_SD_YJ_ZB_CZZS yjmhj = new OD_SD_YJ_ZB_CZZS();

                    yjmhj.BXH = bsy.BXH;
                    yjmhj.LC = i;
                    // Column 3 holds the current-period amount and column 4 the cumulative amount.
                    // A line whose column-1 cell spans more than two columns is stored as 0 for
                    // both.
                    if (i != 34)
                    {
                        //只有三行合并的金额为当前期及累计金额
                        yjmhj.BQJE = sv.Cells[i + 5, 1].ColumnSpan > 2 ? 0 : OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 3].Text);
                        yjmhj.LJJE = sv.Cells[i + 5, 1].ColumnSpan > 2 ? 0 : OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text);
                    }
                    else
                    {
                        decimal hjje = OD_DataConvert.GetDecimalFromCellText(Convert.ToString(sv.Cells[i + 5, 3].Value));
                        yjmhj.BQJE = hjje;
                        yjmhj.LJJE = hjje;
                    }
                    fpSpread1.StopCellEditing();

                    yjazbLst.Add(yjmhj);
                }

                //添加 删除历史数据-添加新数据  操作，对应必须加事务，保持数据一致
                BLLFactory.BLLInstance.CreateOD_SD_YJ_ZB_CZZS().DeleteAddTran(bsy.BXH, yjazbLst);

                //写日志
                Pelbevio.eTax.Common.Public.PublicInfo pubOprLog = new Pelbevio.eTax.Common.Public.PublicInfo();
                pubOprLog.AddOprLog("企业所得税-月报A-月季度预缴纳税申报表-保存数据");
            }
        }

        #endregion

        #region 报表-月（季）度预缴纳税申报表(A类) (扣缴信息表)

        /// <summary>
        /// 保存申报表数据。
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {

            // As in SaveSheet1, the Tag is used only to look up the formula-check flag.
            int iSheetIndex = (int)sheet.Tag;

            //当前税款属期
            string pubSQ_tmp = pubSQ;

            // Looks up this report's header for the taxpayer and period; when none exists, one is
            // created and read back just as in SaveSheet1.
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH,
                    EnumOD_BB.OD_SD_YJA_KJBGB.GetHashCode(),
                    pubSQ_tmp);
            if (bsy == null)
            {
                #region

                //报表说明表插入
                bsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = EnumOD_BB.OD_SD_YJA_KJBGB.GetHashCode(),
                    SSSQ = pubSQ_tmp,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst,iSheetIndex)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                            PublicInfo.Sys_Comp.NSRSBH,
                            EnumOD_BB.OD_SD_YJA_KJBGB.GetHashCode(),
                            pubSQ_tmp);
                #endregion
            }

            // Refreshes the entry time and the formula-check flag before the rows are rebuilt.
            if (bsy != null)
            {
                #region

                //区域编号、报表说明表和单元格样式表的数据实体

                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iSheetIndex);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(bsy);

                #endregion

                //表信息
                List<OD_SD_KJBGB_CZZS> kjbgccLst = new List<OD_SD_KJBGB_CZZS>();
                int rowCount = sheet.RowCount - 12;
                for (int i = 1; i <= rowCount; i++)
                {
                    // Code fields are worked out from the displayed names: the country code
                    // through a lookup by country name, and the income-item and currency codes
                    // through the text-to-code helpers.
                    OD_SD_KJBGB_CZZS ccmodel = new OD_SD_KJBGB_CZZS
                    {
                        BXH = bsy.BXH,
                        LC = i,
                        NSRSBH = sheet.Cells[i + 6, 0].Text,
                        NSRMC = sheet.Cells[i + 6, 1].Text,
                        GJMC = sheet.Cells[i + 6, 2].Text,
                        GJDM = BLLFactory.BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sheet.Cells[i + 6, 2].Text).gjdm,
                        SDXMMC = sheet.Cells[i + 6, 3].Text,
                        SDXMDM = OD_BB_TextToCode.OD_SD_YJKJBG_XMDM(sheet.Cells[i + 6, 3].Text),
                        HTH = sheet.Cells[i + 6, 4].Text,
                        HTMC = sheet.Cells[i + 6, 5].Text,
                        QDRQ = sheet.Cells[i + 6, 6].Text,
                        RMBJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 7].Text),
                        WBMC = sheet.Cells[i + 6, 8].Text,
                        WBDM = OD_BB_TextToCode.OD_SD_YJKJBG_HBDM(sheet.Cells[i + 6, 8].Text),
                        WBJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 9].Text),
                        HL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 10].Text),
                        ZRMB = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 11].Text),
                        RMBHJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 12].Text),
                        KCE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 13].Text),
                        YNSSDE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 14].Text),
                        SL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 15].Text.Replace("%", string.Empty)) / 100,
                        KJSDE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 16].Text)
                    };
                    fpSpread1.StopCellEditing();
                    kjbgccLst.Add(ccmodel);
                }

                //更新表信息,先删除后添加
                BLLFactory.BLLInstance.CreateOD_SD_KJBGB_CZZS().DeleteAddTran(bsy.BXH, kjbgccLst);
                //写日志
                Pelbevio.eTax.Common.Public.PublicInfo pubOprLog = new Pelbevio.eTax.Common.Public.PublicInfo();
                // The log entry is written only after the rows have been stored.
                pubOprLog.AddOprLog("企业所得税-月报A-扣缴报告表-保存数据");
            }
        }

        #endregion

        #region 月（季）度企业所得税分支机构本期分配比例表

        /// <summary>
        /// 保存申报表
        /// </summary>
        private void SaveSheet3(SheetView sheet)
        {
            // As in the other save routines, the Tag is used only for the formula-check flag.
            int iSheetIndex = (int)sheet.Tag;

            //当前税款属期
            string pubSQ_tmp = pubSQ;

            // Same find-or-create of the header as the other save routines, keyed by this
            // allocation report's number.
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                                       PublicInfo.Sys_Comp.NSRSBH,
                                       EnumOD_BB.OD_SD_YJA_FPB.GetHashCode(),
                                       pubSQ_tmp);
            if (bsy == null)
            {
                //报表说明表插入
                bsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = EnumOD_BB.OD_SD_YJA_FPB.GetHashCode(),
                    SSSQ = pubSQ_tmp,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iSheetIndex)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                                  PublicInfo.Sys_Comp.NSRSBH,
                                  EnumOD_BB.OD_SD_YJA_FPB.GetHashCode(),
                                  pubSQ_tmp);
            }
            // The header is refreshed, and then the branch rows are rebuilt from the sheet.
            if (bsy != null)
            {
                //区域编号、报表说明表和单元格样式表的数据实体
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iSheetIndex);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(bsy);

                //表信息
                List<OD_SD_ZJG_YJ_FPB> mxLst = new List<OD_SD_ZJG_YJ_FPB>();
                for (int i = 1; i <= sheet.RowCount - 10; i++)
                {
                    OD_SD_ZJG_YJ_FPB model;
                    // The last line is built in its own branch, and it is filled from the same
                    // cells as the other lines.
                    if (i != sheet.RowCount - 10)
                    {
                        // The head-office ID, name and tax amounts come from fixed cells in rows 2
                        // and 4 and are copied onto every branch row. The branch figures come from
                        // that row's own cells.
                        model = new OD_SD_ZJG_YJ_FPB()
                        {
                            BXH = bsy.BXH,
                            LC = i,
                            ZJGNSRSBH = sheet.Cells[4, 0].Text,
                            ZJGNSRMC = sheet.Cells[2, 1].Text,
                            YNSSDE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 2].Text),
                            ZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 4].Text),
                            ZJGCZJZFPSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 8].Text),
                            FZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 10].Text),

                            NSRSBH = sheet.Cells[i + 6, 1].Text,
                            FZJGMC = sheet.Cells[i + 6, 2].Text,
                            SRZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 4].Text),
                            GZZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 6].Text),
                            ZCZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 8].Text),
                            FPBL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 10].Text),
                            FPSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 11].Text)

                        };
                        fpSpread1.StopCellEditing();
                        mxLst.Add(model);
                    }

                    else
                    {
                        model = new OD_SD_ZJG_YJ_FPB()
                        {
                            BXH = bsy.BXH,
                            LC = i,
                            ZJGNSRSBH = sheet.Cells[4, 0].Text,
                            ZJGNSRMC = sheet.Cells[2, 1].Text,
                            NSRSBH = sheet.Cells[i + 6, 1].Text,
                            FZJGMC = sheet.Cells[i + 6, 2].Text,
                            SRZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 4].Text),
                            GZZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 6].Text),
                            ZCZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 8].Text),
                            FPBL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 10].Text),
                            FPSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 11].Text),
                            YNSSDE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 2].Text),
                            ZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 4].Text),
                            ZJGCZJZFPSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 8].Text),
                            FZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 10].Text)

                        };
                        fpSpread1.StopCellEditing();
                        mxLst.Add(model);
                    }
                }

                //先删除，在新增。必须加事务，保持数据一致。
                BLLFactory.BLLInstance.CreateOD_SD_ZJG_YJ_FPB().DeleteAddTran(bsy.BXH, mxLst);

                //写日志
                Pelbevio.eTax.Common.Public.PublicInfo pubOprLog = new Pelbevio.eTax.Common.Public.PublicInfo();
                // Each sheet's save writes its own log entry, separate from the entry that
                // Save_SB_All writes.
                pubOprLog.AddOprLog("企业所得税-月报A-月季报分支机构分配表-保存数据");
            }
        }

        #endregion

    }
}
