/*
 * Checks, before a return is filed, that the main return's rows agree with its four schedules, and
 * returns 0 when they agree or 1 after showing a warning. Each method loads the headers with
 * BLLInstance.CreateTS_BB_BSY().GetModel, using PublicInfo.Sys_Comp.G3_djxh, the form field strSQ
 * and a number from 10121000 to 10121005. It then reads the detail rows through the header's BXH.
 * ValidateCrossTableAmounts goes from the main rows to the schedules and compares amounts.
 * ValidateScheduleEntries goes the other way and only checks that each schedule row's zspm also
 * appears in the main return.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.ClassLib;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Http4J;
using Ionic.Zip;
using Pelbevio.eTax.TaxService.BLL;
using FarPoint.PluginCalendar.WinForms;
using System.Linq;
using TS_BB_BSY = Pelbevio.eTax.TaxService.Model.TS_BB_BSY;
using TS_HBS_10121000 = Pelbevio.eTax.TaxService.Model.TS_HBS_10121000;
using TS_HBS_10121001 = Pelbevio.eTax.TaxService.Model.TS_HBS_10121001;
using TS_HBS_10121002 = Pelbevio.eTax.TaxService.Model.TS_HBS_10121002;
using TS_HBS_10121003 = Pelbevio.eTax.TaxService.Model.TS_HBS_10121003;
using TS_HBS_10121004 = Pelbevio.eTax.TaxService.Model.TS_HBS_10121004;
using TS_HBS_10121005 = Pelbevio.eTax.TaxService.Model.TS_HBS_10121005;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_SBB : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
             /// 明细表10121左右对应
             /// </summary>
             /// <returns></returns>
        private int ValidateCrossTableAmounts()
        {
            // These per-item figures are reset at the top of every main row, so nothing carries
            // over from one zspm to the next.
            decimal decTaxSym = 0.00M;
            decimal decCurr = 0.00M;
            decimal decTaxCredits = 0.00M;
            decimal decWg = 0.00M;
            decimal decYs = 0.00M;
            decimal decgtfw = 0.00M;
            decimal decJsyj = 0.00M;
            decimal decjmse = 0.00M;
            string strzspm = "";
            string strzszm = "";
            string strcheck = "";
            string strsybh= "";
            int iCheck = 0;
            // Each header may be null when that form has no record for the period. Code below
            // reads tsmodel_1 to tsmodel_5 only after a null test, or reports the schedule as
            // empty.
            TS_BB_BSY tsmodel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121000, strSQ);
            TS_BB_BSY tsmodel_1 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121001, strSQ);
            TS_BB_BSY tsmodel_2 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121002, strSQ);
            TS_BB_BSY tsmodel_3 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121003, strSQ);
            TS_BB_BSY tsmodel_4 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121004, strSQ);
            TS_BB_BSY tsmodel_5 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121005, strSQ);
            // With no main return nothing can be cross-checked. The method warns and returns 1.
            if (tsmodel != null)
            {
                // Rows come back sorted by zspm, so the first mismatch found, and the only one
                // reported, is the lowest failing zspm.
                IList<TS_HBS_10121000> ITS_HBS_10121000_list = BLLInstance.CreateTS_HBS_10121000().GetModelList("BXH=" + tsmodel.BXH+" order by zspm ");
                #region 累计
                // Each main row is one tax item. The first failure breaks out of this loop, so at
                // most one warning is shown.
                for (int j = 0; j <= ITS_HBS_10121000_list.Count - 1; j++)
                {
                    decCurr = 0.00M;
                    decTaxCredits = 0.00M;
                    decYs = 0.00M;
                    decgtfw = 0.00M;
                    decJsyj = 0.00M;
                    decjmse = 0.00M;
                    decWg = 0.00M;
                    decTaxSym = 0.00M;
                    strzspm = ITS_HBS_10121000_list[j].zspm.ToString();
                    strzszm = ITS_HBS_10121000_list[j].zszm.ToString();
                    // bqybse is the figure under test, dwse is a per-unit multiplier applied to
                    // schedule quantities, and bqyjse is subtracted in the air and water checks
                    // only.
                    decTaxSym =TS_DataConvert.GetDecimalFromCellText(ITS_HBS_10121000_list[j].bqybse.ToString());
                    decCurr = TS_DataConvert.GetDecimalFromCellText(ITS_HBS_10121000_list[j].dwse.ToString());
                    strsybh = ITS_HBS_10121000_list[j].sybh.ToString();
                    decTaxCredits = TS_DataConvert.GetDecimalFromCellText(ITS_HBS_10121000_list[j].bqyjse.ToString());
                    #region 大气污染物
                    // The first six characters of zspm choose the schedule that is compared. zspm
                    // must be at least six characters long, or Substring throws. A row matching
                    // none of the four prefixes is passed without any check.
                    if (strzspm.Substring(0, 6)== "101211")
                    {
                        if (tsmodel_1 != null)
                        {
                            // Schedule 1 rows are matched on zspm and sybh. Quotes are doubled so
                            // each value stays inside its SQL string literal.
                            IList<TS_HBS_10121001> ITS_HBS_10121001_list = BLLInstance.CreateTS_HBS_10121001().GetModelList("BXH=" + tsmodel_1.BXH + " and  zspm='" + strzspm.Replace("'", "''") + "'  and  sybh='"+strsybh.Replace("'", "''")+"' ");
                            for (int i = 0; i <= ITS_HBS_10121001_list.Count - 1; i++)
                            {
                                // Each quantity is multiplied by dwse before it is added, and the
                                // sum is rounded once afterwards. For example, 12.345 and 7.5 with
                                // dwse 1.2 give 14.814 + 9.0 = 23.814, which rounds to 23.81.
                                decWg = decWg + TS_DataConvert.GetDecimalFromCellText(ITS_HBS_10121001_list[i].wrdls.ToString()) * decCurr;
                            }
                            // Rounding is away from zero to two places, so a midpoint such as
                            // 0.125 becomes 0.13 and not 0.12.
                            decWg =  Math.Round(decWg, 2, MidpointRounding.AwayFromZero);
                            if (tsmodel_5 != null)
                            {
                                // The relief rows use the same zspm and sybh keys. When there is
                                // no relief header, decjmse stays 0 from the reset at the top of
                                // the loop.
                                IList<TS_HBS_10121005> ITS_HBS_10121005_list = BLLInstance.CreateTS_HBS_10121005().GetModelList("BXH=" + tsmodel_5.BXH + " and  zspm='" + strzspm.Replace("'", "''") + "' and  sybh='" + strsybh.Replace("'", "''") + "' ");
                                for (int i = 0; i <= ITS_HBS_10121005_list.Count - 1; i++)
                                {
                                    decjmse = decjmse + TS_DataConvert.GetDecimalFromCellText(ITS_HBS_10121005_list[i].jmwrdls.ToString());
                                }
                                // Relief works the other way round: quantities are summed first,
                                // then multiplied by dwse, then rounded. For example, a sum of
                                // 2.005 with dwse 1.2 gives 2.406, which rounds to 2.41.
                                decjmse = Math.Round(decjmse * decCurr, 2, MidpointRounding.AwayFromZero);
                            }                               
                            // Decimal equality is exact, so bqybse must match to the cent. With
                            // the figures above and bqyjse 3.00, the expected value is 23.81 -
                            // 2.41 - 3.00 = 18.40.
                            if (decTaxSym !=(decWg - decjmse - decTaxCredits))
                            {
                                MessageEx.ShowWarnMsg("表间审核失败，原因：《环境保护税纳税申报表（A表）》中大气征收品目:"+ITS_HBS_10121000_list[j].zspm_mc.ToString()+ "的计税依据，与《环境保护税纳税申报计算表（大气污染物适用）》附表1与《环境保护税纳税申报表（减免税明细）》附表5中当量数不符,请重新提取保存后再申报。");
                                strcheck = "1";
                                iCheck = 1;
                                // This break is outside the inner loops, so it leaves the loop
                                // over main rows directly.
                                break;
                            }
                            
                        }
                        else
                        {
                            // A main row in this category with no schedule 1 header fails at once,
                            // whatever its amounts.
                            MessageEx.ShowWarnMsg("表间审核失败，原因：《环境保护税纳税申报表（A表）》中存在大气征收品目如:" + ITS_HBS_10121000_list[j].zspm_mc.ToString() + "，但是《环境保护税纳税申报计算表（大气污染物适用）》附表1中为空！");
                            strcheck = "1";
                            iCheck = 1;
                            break;
                        }
                    }
                    #endregion
                    #region 水污染物
                    else if (strzspm.Substring(0, 6)== "101212")
                    {
                        // The water branch uses the same formula as the air branch: rounded
                        // schedule total, minus rounded relief, minus bqyjse.
                        decjmse = 0.00M;
                        if (tsmodel_2 != null)
                        {
                            // Water rows are also keyed by zszm, and the relief lookup below uses
                            // the same zspm, zszm and sybh keys.
                            IList<TS_HBS_10121002> ITS_HBS_10121002_list = BLLInstance.CreateTS_HBS_10121002().GetModelList("BXH=" + tsmodel_2.BXH + " and  zspm='" + strzspm.Replace("'", "''") + "' and  zszm='" + strzszm.Replace("'", "''") + "' and  sybh='" + strsybh.Replace("'", "''") + "' ");
                            for (int i = 0; i <= ITS_HBS_10121002_list.Count - 1; i++)
                            {
                                decWg = decWg + TS_DataConvert.GetDecimalFromCellText(ITS_HBS_10121002_list[i].wrdls.ToString()) * decCurr;
                            }
                            decWg = Math.Round(decWg, 2, MidpointRounding.AwayFromZero);
                            if (tsmodel_5 != null)
                            {
                                IList<TS_HBS_10121005> ITS_HBS_10121005_list = BLLInstance.CreateTS_HBS_10121005().GetModelList("BXH=" + tsmodel_5.BXH + " and  zspm='" + strzspm.Replace("'", "''") + "' and  zszm='" + strzszm.Replace("'", "''") + "' and  sybh='" + strsybh.Replace("'", "''") + "' ");
                                for (int i = 0; i <= ITS_HBS_10121005_list.Count - 1; i++)
                                {
                                    decjmse = decjmse + TS_DataConvert.GetDecimalFromCellText(ITS_HBS_10121005_list[i].jmwrdls.ToString());
                                }
                                decjmse = Math.Round(decjmse * decCurr, 2, MidpointRounding.AwayFromZero);
                            }
                            if (decTaxSym != (decWg - decjmse - decTaxCredits))
                            {
                                MessageEx.ShowWarnMsg("表间审核失败，原因：《环境保护税纳税申报表（A表）》中水征收品目:" + ITS_HBS_10121000_list[j].zspm_mc.ToString() + "的计税依据，与《环境保护税纳税申报计算表（水污染物适用）》附表2与附表5中当量数不符,请重新提取保存后再申报。");
                                strcheck = "1";
                                iCheck = 1;
                                break;
                            }
                            
                        }
                        else
                        {
                            MessageEx.ShowWarnMsg("表间审核失败，原因：《环境保护税纳税申报表（A表）》中存在水征收品目如:" + ITS_HBS_10121000_list[j].zspm_mc.ToString() + "，但是《环境保护税纳税申报计算表（水污染物适用）》附表2中为空！");
                            strcheck = "1";
                            iCheck = 1;
                            break;
                        }
                    }
                    #endregion
                    #region 固体废物
                    else if (strzspm.Substring(0, 6)== "101213")
                    {
                        decjmse = 0.00M;
                        if (tsmodel_3 != null)
                        {
                            // Solid waste rows are matched on zspm and zszm only, not on sybh, and
                            // the relief lookup below uses the same two keys.
                            IList<TS_HBS_10121003> ITS_HBS_10121003_list = BLLInstance.CreateTS_HBS_10121003().GetModelList("BXH=" + tsmodel_3.BXH + " and  zspm='" + strzspm.Replace("'", "''") + "'  and  zszm='" + strzszm.Replace("'", "''") + "'  ");
                            for (int i = 0; i <= ITS_HBS_10121003_list.Count - 1; i++)
                            {
                                // byysgtfwppl is scaled by dwse row by row and then rounded, as
                                // the pollutant quantities are.
                                decgtfw = decgtfw + TS_DataConvert.GetDecimalFromCellText(ITS_HBS_10121003_list[i].byysgtfwppl.ToString()) * decCurr;
                            }
                            decgtfw = Math.Round(decgtfw, 2, MidpointRounding.AwayFromZero);
                            if (tsmodel_5 != null)
                            {
                                IList<TS_HBS_10121005> ITS_HBS_10121005_list = BLLInstance.CreateTS_HBS_10121005().GetModelList("BXH=" + tsmodel_5.BXH + " and  zspm='" + strzspm.Replace("'", "''") + "' and  zszm='" + strzszm.Replace("'", "''") + "'  ");
                                for (int i = 0; i <= ITS_HBS_10121005_list.Count - 1; i++)
                                {
                                    // Here the relief amount byjmse is summed as it is, with no
                                    // dwse factor and no rounding.
                                    decjmse = decjmse + TS_DataConvert.GetDecimalFromCellText(ITS_HBS_10121005_list[i].byjmse.ToString());
                                }
                            }
                            // This test leaves out bqyjse. For example, a schedule total of 500.00
                            // and relief of 120.00 require bqybse to be exactly 380.00.
                            if (decTaxSym != decgtfw- decjmse)
                            {
                                MessageEx.ShowWarnMsg("表间审核失败，原因：《环境保护税纳税申报表（A表）》中固体征收品目:" + ITS_HBS_10121000_list[j].zspm_mc.ToString() + "的计税依据，与《环境保护税纳税申报计算表（固体废物适用）》附表3与附表5中当量数不符,请重新提取保存后再申报。");
                                strcheck = "1";
                                iCheck = 1;
                                break;
                            }
                        }
                       else
                        {
                            MessageEx.ShowWarnMsg("表间审核失败，原因：《环境保护税纳税申报表（A表）》中存在水征收品目如:" + ITS_HBS_10121000_list[j].zspm_mc.ToString() + "，但是《环境保护税纳税申报计算表（固体废物适用）》附表3中为空！");
                            strcheck = "1";
                            iCheck = 1;
                            break;
                        }
                    }
                    #endregion
                    #region 噪声
                    else if (strzspm.Substring(0, 6)== "101214")
                    {
                        if (tsmodel_4 != null)
                        {
                            // Noise rows are matched on zspm and sybh, and no relief schedule is
                            // read for them.
                            IList<TS_HBS_10121004> ITS_HBS_10121004_list = BLLInstance.CreateTS_HBS_10121004().GetModelList("BXH=" + tsmodel_4.BXH + " and  zspm='" +strzspm.Replace("'", "''") + "' and  sybh='"+strsybh.Replace("'", "''")+"'");
                            for (int i = 0; i <= ITS_HBS_10121004_list.Count - 1; i++)
                            {
                                decJsyj = decJsyj + TS_DataConvert.GetDecimalFromCellText(ITS_HBS_10121004_list[i].jsyj.ToString())*decCurr;
                            }
                            decJsyj = Math.Round(decJsyj, 2, MidpointRounding.AwayFromZero);
                            // Noise compares bqybse with the rounded sum of jsyj times dwse alone,
                            // with no relief or bqyjse deducted.
                            if (decTaxSym != decJsyj)
                            {
                                MessageEx.ShowWarnMsg("表间审核失败，原因：《环境保护税纳税申报表（A表）》中固体征收品目:" + ITS_HBS_10121000_list[j].zspm_mc.ToString() + "的计税依据，与《环境保护税纳税申报计算表（噪声适用）》附表4中当量数不符,请重新提取保存后再申报。");
                                strcheck = "1";
                                iCheck = 1;
                                break;
                            }
                             
                        }
                        else
                        {
                            MessageEx.ShowWarnMsg("表间审核失败，原因：《环境保护税纳税申报表（A表）》中存在水征收品目如:" + ITS_HBS_10121000_list[j].zspm_mc.ToString() + "，但是《环境保护税纳税申报计算表（噪声适用）》附表3中为空！");
                            strcheck = "1";
                            iCheck = 1;
                            break;
                        }
                    }
                    #endregion
                    // strcheck is set only next to a break that has already left this loop.
                    if (strcheck == "1")
                    {
                        break;
                    }
                }
                #endregion
            }
            else
            {
                MessageEx.ShowWarnMsg("表间审核失败，原因：《环境保护税纳税申报表（A表）》没有数据。");
                return 1;
            }
            // 0 means every main row passed or had an unchecked prefix. 1 means one warning has
            // been shown.
            return iCheck;
        }
        /// <summary>
          /// 附表对应
          /// </summary>
          /// <returns></returns>
        private int ValidateScheduleEntries()
        {
            // strcheck is set on failure, but only iCheck decides the result.
            string strzspm = "";
            string strzszm = "";
            string strcheck = "";
            int iCheck = 0;
            // tsmodel.BXH is read inside every loop below only when the main return header exists.
            // The loops run only when some schedule has rows.
            TS_BB_BSY tsmodel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121000, strSQ);
            // Each schedule is checked independently. A failure stops only that schedule's loop,
            // so one warning can appear for each of schedules 1 to 4. Schedule 5 is not checked
            // here.
            TS_BB_BSY tsmodel_1 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121001, strSQ);
            if (tsmodel_1 != null)
            {
                // Only zspm is compared, so sybh, zszm and amounts play no part in this method.
                IList<TS_HBS_10121001> ITS_HBS_10121001_list = BLLInstance.CreateTS_HBS_10121001().GetModelList("BXH=" + tsmodel_1.BXH + " order by zspm  ");
                if (ITS_HBS_10121001_list.Count > 0)
                {
                    for (int j = 0; j <= ITS_HBS_10121001_list.Count - 1; j++)
                    {
                        strzspm = ITS_HBS_10121001_list[j].zspm.ToString();
                        // Without a main header the lookup is an empty list, so the first row of
                        // every non-empty schedule fails. The main return is queried again for
                        // each schedule row.
                        IList<TS_HBS_10121000> ITS_HBS_10121000_list = tsmodel == null ? new List<TS_HBS_10121000>() : BLLInstance.CreateTS_HBS_10121000().GetModelList("BXH=" + tsmodel.BXH + " and  zspm ='" + strzspm.Replace("'", "''") + "'");
                        // The Linq Count() and the IList Count property give the same result for a
                        // list.
                        if (ITS_HBS_10121000_list.Count() == 0)
                        {
                            strcheck = "1";
                            MessageEx.ShowWarnMsg("表间审核失败，原因：《环境保护税纳税申报计算表（大气污染物适用）》附表1中存在数据但是《环境保护税纳税申报表（A表）》没有数据，请到《环境保护税纳税申报表（A表）》中提取数据后再申报！");
                            iCheck = 1;
                            // This break leaves only the schedule 1 loop, and the checks for
                            // schedules 2 to 4 still run.
                            break;
                        }
                    }
                }
            }
            // Schedule 2 is handled like schedule 1, and any failure here shows its own warning.
            TS_BB_BSY tsmodel_2 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121002, strSQ);
            if (tsmodel_2 != null)
            {
                IList<TS_HBS_10121002> ITS_HBS_10121002_list = BLLInstance.CreateTS_HBS_10121002().GetModelList("BXH=" + tsmodel_2.BXH + " order by zspm  ");
                if (ITS_HBS_10121002_list.Count > 0)
                {
                    for (int j = 0; j <= ITS_HBS_10121002_list.Count - 1; j++)
                    {
                        strzspm = ITS_HBS_10121002_list[j].zspm.ToString();
                        IList<TS_HBS_10121000> ITS_HBS_10121000_list = tsmodel == null ? new List<TS_HBS_10121000>() : BLLInstance.CreateTS_HBS_10121000().GetModelList("BXH=" + tsmodel.BXH + " and  zspm ='" + strzspm.Replace("'", "''") + "'");
                        if (ITS_HBS_10121000_list.Count() == 0)
                        {
                            strcheck = "1";
                            MessageEx.ShowWarnMsg("表间审核失败，原因：《环境保护税纳税申报计算表（水污染物适用）》附表2中存在数据但是《环境保护税纳税申报表（A表）》没有数据，请到《环境保护税纳税申报表（A表）》中提取数据后再申报！");
                            iCheck = 1;
                            break;
                        }
                    }
                }
            }
            // Schedule 3 follows the same zspm-presence rule as the schedules above.
            TS_BB_BSY tsmodel_3 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121003, strSQ);
            if (tsmodel_3 != null)
            {
                IList<TS_HBS_10121003> ITS_HBS_10121003_list = BLLInstance.CreateTS_HBS_10121003().GetModelList("BXH=" + tsmodel_3.BXH + " order by zspm  ");
                if (ITS_HBS_10121003_list.Count > 0)
                {
                    for (int j = 0; j <= ITS_HBS_10121003_list.Count - 1; j++)
                    {
                        strzspm = ITS_HBS_10121003_list[j].zspm.ToString();
                        IList<TS_HBS_10121000> ITS_HBS_10121000_list = tsmodel == null ? new List<TS_HBS_10121000>() : BLLInstance.CreateTS_HBS_10121000().GetModelList("BXH=" + tsmodel.BXH + " and  zspm ='" + strzspm.Replace("'", "''") + "'");
                        if (ITS_HBS_10121000_list.Count() == 0)
                        {
                            strcheck = "1";
                            MessageEx.ShowWarnMsg("表间审核失败，原因：《环境保护税纳税申报计算表（固体废物适用）》附表3中存在数据但是《环境保护税纳税申报表（A表）》没有数据，请到《环境保护税纳税申报表（A表）》中提取数据后再申报！");
                            iCheck = 1;
                            break;
                        }
                    }
                }
            }
            // Schedule 4 follows the same rule. A failure here can add a fourth warning in one
            // call.
            TS_BB_BSY tsmodel_4 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121004, strSQ);
            if (tsmodel_4 != null)
            {
                IList<TS_HBS_10121004> ITS_HBS_10121004_list = BLLInstance.CreateTS_HBS_10121004().GetModelList("BXH=" + tsmodel_4.BXH + " order by zspm  ");
                if (ITS_HBS_10121004_list.Count > 0)
                {
                    for (int j = 0; j <= ITS_HBS_10121004_list.Count - 1; j++)
                    {
                        strzspm = ITS_HBS_10121004_list[j].zspm.ToString();
                        IList<TS_HBS_10121000> ITS_HBS_10121000_list = tsmodel == null ? new List<TS_HBS_10121000>() : BLLInstance.CreateTS_HBS_10121000().GetModelList("BXH=" + tsmodel.BXH + " and  zspm ='" + strzspm.Replace("'", "''") + "'");
                        if (ITS_HBS_10121000_list.Count() == 0)
                        {
                            strcheck = "1";
                            MessageEx.ShowWarnMsg("表间审核失败，原因：《环境保护税纳税申报计算表（噪声适用）》附表4中存在数据但是《环境保护税纳税申报表（A表）》没有数据，请到《环境保护税纳税申报表（A表）》中提取数据后再申报！");
                            iCheck = 1;
                            break;
                        }
                    }
                }
            }
            // The method returns 1 if any of the four schedule checks failed, even when later
            // checks passed.
            return iCheck;
        }
      

    }
}
