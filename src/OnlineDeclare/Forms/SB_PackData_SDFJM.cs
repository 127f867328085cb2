/*
 * Chooses a period name from the month, season or year option. For CW_LB values 1 and 2, it looks
 * up the saved record for the company's NSRSBH, 924 and that period, then loads the
 * OD_CW_YBQY_Zcfzb rows keyed by its BXH. Every path returns an empty string, whether or not the
 * record is found, and any other CW_LB returns string.Empty at once.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 非居民季汇算 
    /// </summary>
    public class SB_PackData_SDFJM : ISB_PackData
    {
        #region ISB_PackData 成员

        /// <summary>
        /// 获取表文数据
        /// </summary>
        /// <returns></returns>
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            string BsyName = string.Empty;
            // Any value other than Month and Season takes the year string; both branches use the
            // result as their lookup key.
            if (inMSY == EnumMonthSeasonYear.Month)
            {
                BsyName = BsyName = OD_SB_Date.MonthString;
            }
            else if (inMSY == EnumMonthSeasonYear.Season)
            {
                BsyName = OD_SB_Date.SeasonString;
            }
            else
            {
                BsyName = OD_SB_Date.YearString;
            }
            switch (PublicInfo.Sys_Comp.CW_LB)
            {
                case 1: //企业会计
                    // An unsaved 924 report yields no model, so the branch returns before BXH is read.
                    OD_BB_BSY BbBsyModel = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 924, BsyName);
                    if (BbBsyModel == null)
                        return "";

                        // BXH is concatenated into the filter text; the branch then returns an
                        // empty string as well.
                        IList<OD_CW_YBQY_Zcfzb> list = BLLFactory.BLLInstance.CreateOD_CW_YBQY_Zcfzb().GetModelList("BXH =" + BbBsyModel.BXH);
                    return "";
                case 2: //企业会计制度
                    // Same lookup as case 1, with the same null check and the same empty return.
                    OD_BB_BSY BbBsyModel1 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 924, BsyName);
                    if (BbBsyModel1 == null)
                        return "";
                    IList<OD_CW_YBQY_Zcfzb> list1 = BLLFactory.BLLInstance.CreateOD_CW_YBQY_Zcfzb().GetModelList("BXH =" + BbBsyModel1.BXH);
                    return "";
                default:
                    return string.Empty;
            }

        }
        #endregion
    }
}
