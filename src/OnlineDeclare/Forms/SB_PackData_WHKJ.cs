/*
 * Builds the data for one report. It picks the month, quarter or year period string, then loads
 * the OD_BB_BSY record for the company's NSRSBH, the fixed value 924 and that period. It then
 * loads the OD_CW_YBQY_Zcfzb rows by that record's BXH and returns an empty string.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public class SB_PackData_WHKJ : ISB_PackData
    {
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            string sYQ = string.Empty;
            // Any value other than Month or Quarter falls through to the year string.
            if (inMSY == EnumMonthSeasonYear.Month)
                sYQ = OD_SB_Date.MonthString;
            else if (inMSY == EnumMonthSeasonYear.Quarter)
            {
                sYQ = OD_SB_Date.SeasonString;
            }
            else
            {
                sYQ = OD_SB_Date.YearString;
            }
            OD_BB_BSY oBBModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 924, sYQ);
            // The filter is built by concatenation, so a BXH of 5 gives "BXH =5".
            List<OD_CW_YBQY_Zcfzb> CW_Zcfzb_list=BLLInstance.CreateOD_CW_YBQY_Zcfzb().GetModelList(@"BXH =" + oBBModel.BXH);
            return "";
        }
    }
}
