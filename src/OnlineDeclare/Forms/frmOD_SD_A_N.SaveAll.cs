/*
 * Validates and saves the annual corporate income tax return, whose forms are the sheets of the
 * fpSpread1 workbook on this partial form class. The check methods look up saved report records by
 * the company's NSRSBH, a report code and the OD_SB_Date year. They also ask IFCZ whether each
 * code is selected, warn through MessageEx, and return false only when a missing table must block.
 * Save_SB_All works in three passes. It first makes each sheet active so the form's sheet-change
 * handlers run, then runs Check_Data on each loaded sheet and stops at the first failure. Only
 * after that does it write each sheet through the saver that matches its Tag, showing progress in
 * a frmProgress window and logging the operation at the end.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {       
        #region "报表校验"
        /// <summary>
        /// A102010第17/18/19/20/24/25某项行次>0时，A105090必须有数据，否则提示
        /// 第21行>0时，A105070必须有数据且不能全为0或者空
        /// 合法性：提示
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        bool DSDY_CheckDataBiaoJian(SheetView sv)
        {
            string year = OD_SB_Date.YearString;

            // Each lookup below uses the same taxpayer id and filing year and differs only in
            // report code; a null result means no record was saved for that code this year.
            OD_BB_BSY BSY102010 = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                40102010, year);

            OD_BB_BSY BSY40000005 = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                40000005, year);
            OD_BB_BSY BSY40000007 = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                40000007, year);

            // The cross-table checks run only for the sheet tagged 40102010, and every other sheet
            // falls straight through to true. The (int) cast unboxes Tag, so Tag must hold a boxed
            // int.
            if ((int)sv.Tag == 40102010)
            {
                //第17-21、24、25行
                decimal val19 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 2].Text);
                decimal val20 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, 2].Text);
                decimal val21 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[21, 2].Text);
                decimal val22 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, 2].Text);
                decimal val23 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[23, 2].Text);
                decimal val26 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, 2].Text);
                decimal val27 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, 2].Text);

                //第21行>0时，A105070必须有数据且不能全为0或者空
                if (val23 > 0 && (IFCZ(40000005) == "N" || BSY40000005 == null))
                {
                    MessageEx.ShowWarnMsg("根据国家税务总局（2017年）54号公告，当表A102010第21行>0时，企业必须填写A105070表且A105070表数据不能全为0或者空，请填写并保存表A105070");
                }

                //A102010第17/18/19/20/24/25某项行次>0时，A105090必须有数据
                if (val19 > 0 || val20 > 0 || val21 > 0 || val22 > 0 || val26 > 0 || val27 > 0)
                {
                    if (IFCZ(40000007) == "N" || BSY40000007 == null)
                    {
                        MessageEx.ShowWarnMsg("A102010一般企业成本支出表，当行次17/18/19/20/24/25>0时,企业需要填写A105090表，\r\n并依据国家税务总局2011年25公告的要求报送相关证据资料，否则不能税前扣除，请填写并保存表A105090");
                    }
                }
            }

            // Always true: this check can warn twice but never stops a save.
            return true;
        }

        /// <summary>
        /// 提交表范围表里的限制享受研发费用加计扣除优惠的行业的表，如选择了表A107012，须提交不少于表中填报的项目(本年和本年延续)
        /// </summary>
        bool CheckHYDMandBiao()
        {
            var year = OD_SB_Date.YearString;
            // With no industry record, or no saved record for report 40000003, sHY stays empty or
            // the guard below fails, and the method returns true without testing anything.
            OD_BB_DM_HYDMMX dm = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(Common.Model.PublicInfo.Sys_Comp.HYDM);
            OD_BB_BSY pubBSY_SD_A_N = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                40000003, year);

            string sHY = "";
            if (dm != null)
            {
                sHY = dm.DM;
            }
            if (!string.IsNullOrEmpty(sHY) && pubBSY_SD_A_N != null)
            {

                // The lists are filtered by a query string built from the saved record's BXH key.
                List<OD_SDSAN2019_A000000_1> a000000PubList = BLLInstance.CreateOD_SDSAN2019_A000000_1().GetModelList("BXH = " + pubBSY_SD_A_N.BXH);
                List<OD_SDSAN2019_A000000_2> a107010PubList =
                    BLLInstance.CreateOD_SDSAN2019_A000000_2().GetModelList("BXH = " + pubBSY_SD_A_N.BXH);
                List<OD_SDSAN2019_A000000_3> a107012PubList =
                    BLLInstance.CreateOD_SDSAN2019_A000000_3().GetModelList("BXH = " + pubBSY_SD_A_N.BXH);


                string xmmc1 = "";
                string xmmc2 = "";
                // With no row, both item strings stay empty, which the industry test below treats
                // as nothing entered.
                if (a107010PubList.Count > 0)
                {
                    OD_SDSAN2019_A000000_2 a107010Pub = a107010PubList[0];
                    xmmc1 = a107010Pub.RKBH1;
                    xmmc2 = a107010Pub.RKBH1;
                }
                // Only the first two characters of the industry code are compared, e.g. a code
                // starting "61" matches while one starting "60" skips the test and returns true.
                if (sHY.Substring(0,2) == "16" || sHY.Substring(0, 2) == "61" || sHY.Substring(0, 2) == "62" || sHY.Substring(0, 2) == "51" || sHY.Substring(0, 2) == "52" || sHY.Substring(0, 2) == "70" || sHY.Substring(0, 2) == "71" || sHY.Substring(0, 2) == "72" || sHY.Substring(0, 2) == "90")
                {
                    // Blocks only when report 40000011 is selected and both item strings are
                    // empty; the warning is shown and false stops the caller.
                    if (IFCZ(40000011) == "Y" && string.IsNullOrEmpty(xmmc1) && string.IsNullOrEmpty(xmmc2))
                    {
                        MessageEx.ShowWarnMsg("您的行业属于：烟草制造业、住宿和餐饮业、批发和零售业、房地产业、租赁和商务服务业、娱乐业\r\n                                                 不得享受研发费加计扣除优惠,请取消选择表A107012");
                        return false;
                    }
                }
            }

            // Reached when the industry prefix is not listed, an item is filled in, or report
            // 40000011 is not selected.
            return true;
        }

        /// <summary>
        /// A100000　企业所得税年度纳税申报基础信息表
        /// 选择了“表A101010”和“表A102010”  表A000000A109项应选择“是”
        /// 选择了小型微利企业“表A101020”和“表A102020”   表A000000A109项应选择“是”
        /// 选择了小微企业“表A103000”   表A000000A109项应选择“是”
        /// </summary>
        /// <returns></returns>
         bool CheckXuanzhe_YBJRSY()
        {
            string year = OD_SB_Date.YearString;

            OD_BB_BSY pubBSY_SD_A_N = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH,
            40000003, year);
            // Unlike the other checks, a missing saved record for report 40000003 blocks here,
            // because every row read below hangs off its BXH key.
            if (pubBSY_SD_A_N == null)
            {
                MessageEx.ShowWarnMsg("表A000000没有保存，请先保存报表");
                return false;
            }
            OD_BB_BSY BSY101010 = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH,
            40101010, year);
            OD_BB_BSY BSY102010 = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH,
            40102010, year);
            OD_BB_BSY BSY101020 = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH,
            40101020, year);
            OD_BB_BSY BSY102020 = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH,
            40102020, year);
            OD_BB_BSY BSY103000 = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH,
            40103000, year);
            // BSY107012 is fetched with code 40000011 and BSY107041 with code 40000015, matching
            // the codes passed to IFCZ in the 210/211 tests below.
            OD_BB_BSY BSY107012 = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH,
            40000011, year);

            OD_BB_BSY BSY107041 = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH,
            40000015, year);

            //基础信息表
            List<OD_SDSAN2019_A000000_1> a000000PubList = BLLInstance.CreateOD_SDSAN2019_A000000_1().GetModelList("BXH = " + pubBSY_SD_A_N.BXH);

            List<OD_SDSAN2019_A000000_2> a107010PubList =
                BLLInstance.CreateOD_SDSAN2019_A000000_2().GetModelList("BXH = " + pubBSY_SD_A_N.BXH);

            List<OD_SDSAN2019_A000000_3> a107012PubList =
                BLLInstance.CreateOD_SDSAN2019_A000000_3().GetModelList("BXH = " + pubBSY_SD_A_N.BXH);

            List<OD_SDSAN2019_A000000_4> a000000PubList4 =
                BLLInstance.CreateOD_SDSAN2019_A000000_4().GetModelList("BXH = " + pubBSY_SD_A_N.BXH);

            // Only the first row of each list is read; the fields come from the basic-information
            // rows tied to the BXH key.
            int zz = Convert.ToInt32(a000000PubList[0].XZCYDJWSDDMFS203);
            string ht = a000000PubList[0].YXHHZCYTZQYDFEHHR204;
            string ss = a000000PubList[0].CYTZQY205;
            string xyhh = a000000PubList[0].RJJCDLQYLXMC208;
            string xmmc0 = a107010PubList[0].RKBH1;
            string xmmc00 = a107010PubList[0].RKBH2;
            string zrbh1 = a107012PubList[0].ZSBH1;
            string zrbh2 = a107012PubList[0].ZSBH2;
            //判断“109小微企业项目”是否选“是”，选择是
            int xwzhi = Convert.ToInt32(a000000PubList[0].XXWLQY109);
            // XXWLQY109 converting to 1 turns on the completeness tests. Which reports are then
            // required depends on the company's QYSDSN_A_KJLX value of 1, 2 or 3, and any other
            // value requires none.
            if (xwzhi == 1)
            {
                if (Common.Model.PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)
                {
                    // Type 1 needs both 40101010 and 40102010 selected and saved; any one of the
                    // four conditions failing returns false.
                    if (IFCZ(40101010) == "N" || IFCZ(40102010) == "N" || BSY101010 == null || BSY102010 == null)
                    {
                        MessageEx.ShowOkMsg("系统提示", "报表不完整，表A000000“109小型微利企业”选择否；表“A101010”和表“A102010”没有被选中或没有保存，请选择填写并保存报表");
                        return false;
                    }
                }
                if (Common.Model.PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)
                {
                    // Type 2 applies the same rule to 40101020 and 40102020.
                    if (IFCZ(40101020) == "N" || IFCZ(40102020) == "N" || BSY101020 == null || BSY102020 == null)
                    {
                        MessageEx.ShowOkMsg("系统提示", "报表不完整，表A000000“109小型微利企业”选择否；表“A101020”和表“A102020”没有被选中或没有保存，请选择填写并保存报表");
                        return false;
                    }
                }
                if (Common.Model.PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 3)
                {
                    // Type 3 needs only 40103000, selected and saved.
                    if (IFCZ(40103000) == "N" || BSY103000 == null)
                    {
                        MessageEx.ShowOkMsg("系统提示", "报表不完整，表A000000“109小型微利企业”选择否；表“A103000”没有被选中或没有保存，请选择填写并保存报表");
                        return false;
                    }
                }

            }

            //210项“是”,A107012没选中，则提示
            if (!string.IsNullOrEmpty(xmmc0) || !string.IsNullOrEmpty(xmmc00))
            {
                // Either RKBH1 or RKBH2 of the first row being non-empty requires report 40000011
                // to be both saved and selected.
                if (BSY107012 == null || IFCZ(40000011) == "N")
                {
                    MessageEx.ShowOkMsg("系统提示", "报表不完整，基础信息表210项有数据，请您勾选并填写保存A107012。");
                    return false;
                }
            }

            //211项与210项一样，但多一个107041，
            if (!string.IsNullOrEmpty(zrbh1) || !string.IsNullOrEmpty(zrbh2))
            {
                // The ZSBH fields require the same report plus 40000015. Because of the nesting,
                // 40000015 is tested only once 40000011 passes, and both failures show the same
                // message.
                if (BSY107012 == null || IFCZ(40000011) == "N")
                {
                    MessageEx.ShowOkMsg("系统提示", "报表不完整，基础信息表211项有数据，请您勾选并填写保存A107012、A107041。");
                    return false;
                }
                else
                {
                    if (BSY107041 == null || IFCZ(40000015) == "N")
                    {
                        MessageEx.ShowOkMsg("系统提示", "报表不完整，基础信息表211项有数据，请您勾选并填写保存A107012、A107041。");
                        return false;
                    }
                    
                }
            }

            // Each test returns at its first failure, so the user sees one message per call; true
            // means every applicable test passed.
            return true;
        }

         /// <summary>
         /// 特殊性重组报告表主子表选择校验
         /// </summary>
         /// <returns></returns>
         bool CheckXuanzheTSXCLBGB()
         {
             string year = OD_SB_Date.YearString;
             // Only the main report 40000017 is loaded; sub-reports 40000018 to 40000022 are
             // judged by their selection flag alone.
             OD_BB_BSY pubBSY_SD_A_N = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40000017, year);

             // Any sub-report selected while the main report is not blocks, whatever the main
             // report would contain.
             if (IFCZ(40000018) == "Y" || IFCZ(40000019) == "Y" || IFCZ(40000020) == "Y" || IFCZ(40000021) == "Y" || IFCZ(40000022) == "Y")
             {
                 if (IFCZ(40000017) == "N")
                 {
                     MessageEx.ShowOkMsg("系统提示", "报表不完整，子表被选中，主表“企业重组所得税特殊性税务处理报告表”没有被选中，请选择并填写主表");

                     return false;
                 }
             }

             if (IFCZ(40000017) == "Y")
             {
                 // Main selected but not saved only warns; with no record there is nothing to
                 // read, so the method falls through to true.
                 if (pubBSY_SD_A_N == null)
                 {
                    MessageEx.ShowWarnMsg("请保存“企业重组所得税特殊性税务处理报告表”");
                 }
                 if (pubBSY_SD_A_N != null)
                 {
                     int czjydsflxflxsgb = 0;
                     int czjydsflxzwcz = 0;
                     int czjydsflxgqsg = 0;
                     int czjydsflxzcsg = 0;
                     int czjydsflxhb = 0;
                     int czjydsflxfl = 0;

                     var TSXCLBGBList = BLLInstance.CreateOD_SD_A_N_TSXCLBGB().
                         GetModelList("BXH = " + pubBSY_SD_A_N.BXH);

                     // An empty list leaves every type at 0 and requires no sub-report.
                     if (TSXCLBGBList.Count > 0)
                     {
                         OD_SD_A_N_TSXCLBGB tsxclbgbModel = TSXCLBGBList[0];
                         // A null type becomes -1, and any stored value, zero included, counts as
                         // chosen and makes its sub-report required. For example, CZJYDSFLXGQSG =
                         // 0 gives czjydsflxgqsg = 0, not -1, so report 40000019 must be selected.
                         czjydsflxflxsgb = tsxclbgbModel.CZJYDSFLXFLXSGB.HasValue ? Convert.ToInt32(tsxclbgbModel.CZJYDSFLXFLXSGB) : -1;
                         czjydsflxzwcz = tsxclbgbModel.CZJYDSFLXZWCZ.HasValue ? Convert.ToInt32(tsxclbgbModel.CZJYDSFLXZWCZ) : -1;
                         czjydsflxgqsg = tsxclbgbModel.CZJYDSFLXGQSG.HasValue ? Convert.ToInt32(tsxclbgbModel.CZJYDSFLXGQSG) : -1;
                         czjydsflxzcsg = tsxclbgbModel.CZJYDSFLXZCSG.HasValue ? Convert.ToInt32(tsxclbgbModel.CZJYDSFLXZCSG) : -1;
                         czjydsflxhb = tsxclbgbModel.CZJYDSFLXHB.HasValue ? Convert.ToInt32(tsxclbgbModel.CZJYDSFLXHB) : -1;
                         czjydsflxfl = tsxclbgbModel.CZJYDSFLXFL.HasValue ? Convert.ToInt32(tsxclbgbModel.CZJYDSFLXFL) : -1;

                         // The five tests run in a fixed order: debt, equity, asset, merger,
                         // split, as the messages name them. The first unselected sub-report shows
                         // its message and returns false.
                         if (czjydsflxzwcz != -1)
                         {
                             if (IFCZ(40000018) == "N")
                             {
                                 MessageEx.ShowWarnMsg("“企业重组所得税特殊性税务处理报告表”中“企业在重组业务中所属当事方类型”选择了“债务重组”必须填写“债务重组报告表”，请填写并保存“债务重组报告表”");
                                 return false;
                             }
                         }

                         if (czjydsflxgqsg != -1)
                         {
                             if (IFCZ(40000019) == "N")
                             {
                                 MessageEx.ShowWarnMsg("“企业重组所得税特殊性税务处理报告表”中“企业在重组业务中所属当事方类型”选择了“股权收购”必须填写“股权收购报告表”，请填写并保存“股权收购报告表”");
                                 return false;
                             }
                         }

                         if (czjydsflxzcsg != -1)
                         {
                             if (IFCZ(40000020) == "N")
                             {
                                 MessageEx.ShowWarnMsg("“企业重组所得税特殊性税务处理报告表”中“企业在重组业务中所属当事方类型”选择了“资产收购”必须填写“资产收购报告表”，请填写并保存“资产收购报告表”");
                                 return false;
                             }
                         }

                         if (czjydsflxhb != -1)
                         {
                             if (IFCZ(40000021) == "N")
                             {
                                 MessageEx.ShowWarnMsg("“企业重组所得税特殊性税务处理报告表”中“企业在重组业务中所属当事方类型”选择了“合并”必须填写“企业合并报告表”，请填写并保存“企业合并报告表”");
                                 return false;
                             }
                         }

                         if (czjydsflxfl != -1)
                         {
                             if (IFCZ(40000022) == "N")
                             {
                                 MessageEx.ShowWarnMsg("“企业重组所得税特殊性税务处理报告表”中“企业在重组业务中所属当事方类型”选择了“分立”必须填写“企业分立报告表”，请填写并保存“企业分立报告表”");
                                 return false;
                             }
                         }
                     }
                 }
             }

             // True also covers the case where neither the main report nor any sub-report is
             // selected.
             return true;
         }

        #endregion
        /// <summary>
        /// 保存数据(全部)
        /// </summary>
        private void Save_SB_All()
        {
            // This first window is never shown; it only carries ProValue and Text during the
            // pre-pass and is closed once that pass ends.
            frmProgress fp = new frmProgress();
            try
            {
                fp = new frmProgress { ProValue = 0, Text = "正在保存报表..." };

                // Pre-pass: each sheet is made active between calls to the tab-click and
                // sheet-changed handlers, so those handlers run for every sheet before validation.
                // An exception on one sheet is logged and the loop moves on to the next.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {                   
                    // Integer percent, e.g. 3 sheets give 0, 33 and 66, so the bar never reaches
                    // 100 inside the loop.
                    fp.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // pubXMLFileLst is indexed by sheet position here, so it has to be in the same
                    // order as the sheets and at least as long.
                    fp.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                fp.Close();


                #region report validation

                // 记录界面所有表

                OD_XMLFileInfoEx s;

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Here the file entry is matched by BDH against the sheet Tag rather than by
                    // position, and a sheet whose data was never loaded is not validated.
                    s = pubXMLFileLst.FirstOrDefault(m => m.OD_BB_BXX.BDH == Convert.ToInt32(fpSpread1.Sheets[i].Tag));
                    if (!s.IsLoadData)
                    {
                        continue;
                    }
                    //根据纳税人类型进行校验
                    else if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        // The first failing sheet is brought to the front and the method returns
                        // before any sheet is written; the operation log call at the end is
                        // skipped on this path too.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];

                        return;
                    }
                }

                #endregion           


                fp = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
                // A fresh window is shown for the write pass, since the earlier one was closed.
                fp.Show();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    fp.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The text uses SheetName, whereas the pre-pass used the file list's BJC.
                    fp.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    #region 原始保存表内容

                    // 保存表内容
                    if (Common.Model.PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)
                    {
                        if ((int)fpSpread1.Sheets[i].Tag == 5311)
                        {
                            SaveSheet01YB(fpSpread1.Sheets[i]);
                        }
                        if ((int)fpSpread1.Sheets[i].Tag == 5321)
                        {
                            SaveSheet02YB(fpSpread1.Sheets[i]);
                        }
                    }
                    else if (Common.Model.PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)
                    {
                        if ((int)fpSpread1.Sheets[i].Tag == 5312)
                        {
                            SaveSheet01JR(fpSpread1.Sheets[i]);
                        }
                        if ((int)fpSpread1.Sheets[i].Tag == 5322)
                        {
                            SaveSheet02JR(fpSpread1.Sheets[i]);
                        }
                    }
                    else if (Common.Model.PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 3)
                    {
                        if ((int)fpSpread1.Sheets[i].Tag == 5313)
                        {
                            SaveSheet01SY(fpSpread1.Sheets[i]);
                        }
                        if ((int)fpSpread1.Sheets[i].Tag == 5323)
                        {
                            SaveSheet02SY(fpSpread1.Sheets[i]);
                        }
                    }
                    #endregion  

                    // Each remaining test compares Tag with one distinct code, so a sheet is
                    // written by at most one saver. A sheet whose tag matches none is not written
                    // but is still marked as not editing below.
                    if ((int)fpSpread1.Sheets[i].Tag == 533)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 534)
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 535)
                    {
                        SaveSheet5(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 536)
                    {
                        SaveSheet6(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 537)
                    {
                        SaveSheet7(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 538)
                    {
                        SaveSheet8(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 539)
                    {
                        SaveSheet9(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 540)
                    {
                        SaveSheet10(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 541)
                    {
                        SaveSheet11(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 530)
                    {
                        SaveSheet12(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 542)
                    {
                        SaveSheet13(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 400000)
                    {
                        SaveSheetFM0000(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40000003)
                    {
                        SaveSheetSDSAN2017_A000000(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40100000)
                    {
                        SaveSheet100000(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40101010)
                    {
                        SaveSheet101010(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40101020)
                    {
                        SaveSheet101020(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40102010)
                    {
                        SaveSheet102010(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40102020)
                    {
                        SaveSheet102020(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40103000)
                    {
                        SaveSheet103000(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40104000)
                    {
                        SaveSheet104000(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40105000)
                    {
                        SaveSheet105000(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40105010)
                    {
                        SaveSheet105010(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40105020)
                    {
                        SaveSheet105020(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40105030)
                    {
                        SaveSheet105030(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40105040)
                    {
                        SaveSheet105040(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40000004)
                    {
                        // Some codes, such as 40000004 and 40000005, pair with savers whose names
                        // carry a different table number than the code, so each code must stay
                        // paired with the saver written here.
                        SDSAN2017_A105050(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40105060)
                    {
                        SaveSheet105060(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40000005)
                    {
                        SDSAN2017_A105070(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40000006)
                    {
                        SaveSheetSDSAN2017_A105080(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40000007)
                    {
                        SaveSheetSDSAN2017_A105090(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40105100)
                    {
                        SaveSD_A_N_105100(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40105110)
                    {
                        SaveSD_A_N_105110(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40000008)
                    {
                        SaveSDSAN2017_A105120(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40106000)
                    {
                        SaveSD_A_N_106000(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40000009)
                    {
                        SaveSDSAN2017_A107010(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40000010)
                    {
                        SaveSDSAN2017_A107011(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40000011)
                    {
                        SaveSDSAN2017_A107012(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40000012)
                    {
                        SaveSDSAN2017_A107020(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40000013)
                    {
                        SaveSDSAN2017_A107030(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 40000014)
                    {
                        SaveSDSAN2017_A107040(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 40000015)
                    {
                        SaveSDSAN2017_A107041(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 40000016)
                    {
                        SaveSDSAN2017_A107042(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40107050)
                    {
                        SaveSD_A_N_107050(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40108000)
                    {
                        SaveSD_A_N_108000(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 40108010)
                    {
                        SaveSD_A_N_108010(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 40108020)
                    {
                        SaveSD_A_N_108020(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40108030)
                    {
                        SaveSD_A_N_108030(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40109000)
                    {
                        SaveSD_A_N_109000(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 40109010)
                    {
                        SaveSD_A_N_109010(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40000001)
                    {
                        SaveSD_A_N_YFXMQKGJB(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 40000002)
                    {
                        SaveSD_A_N_SKWGQYXXBGB(fpSpread1.Sheets[i]);
                    }                    
                    // Clears the editing flag for this sheet's entry once its saver returns,
                    // whether or not a saver matched. A saver that throws skips this step for its
                    // own sheet and every later one.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                fp.Close();
                // Returns focus to this form after the progress window closes, before the success
                // message.
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception e)
            {
                // Any exception from the validation or write passes lands here. Sheets already
                // written are not undone by this method, and the sheets after the failing one are
                // not written.
                fp.Close();
                Log.Error(e);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }

            // Runs after success and after a caught error, but not after the validation early
            // return.
            new Common.Public.PublicInfo().AddOprLog("企业所得税-年报A-全部保存数据");
        }
    }
}
