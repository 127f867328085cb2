/*
 * Maps a category name, plus a period type for 所得税, to a fixed code string, and looks up the
 * declaration state for a code and period. GetYzpmdmFromOD chooses between some codes according to
 * PublicInfo.Sys_Comp settings. GetSbzbByYzpmdmSQ queries OD_SB_SBXX for the current company's
 * NSRSBH, the given code and the period, passing each value through SqlEscape.
 * GetSbzbByYzpmdmSQText turns that numeric state into display text.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public static class FxOdConvert
    {
        /// <summary>
        /// 只需要试点企业业务支持平台代码就行，因为其他信息可以从本地库获得
        /// </summary>
        public static string GetYzpmdmFromOD(string strSZMC, EnumMonthSeasonYear inMSY)
        {

            Sys_Comp pmodel = PublicInfo.Sys_Comp;
            if (strSZMC == "增值税")
            {
                // An NSRLB of 1 picks the first code, and any other value picks the second.
                if (PublicInfo.Sys_Comp.NSRLB == 1)//试点企业  
                {
                    return "BDA0610606";
                }
                else
                {
                    return "BDA0610611";
                }
            }
            else if (strSZMC == "增值税预缴税款")
            {
                return "BDA0610865";
            }
            else if (strSZMC == "所得税")
            {
                // Month and Season share one pair of codes chosen by QYSDSYJLB, and Year uses
                // QYSDSNLB. In both cases only "A" selects the first code of the pair.
                if (inMSY == EnumMonthSeasonYear.Month || inMSY == EnumMonthSeasonYear.Season)
                {
                    if (PublicInfo.Sys_Comp.QYSDSYJLB == "A") return "BDA0611033";
                    return "BDA0611038";
                }
                else if (inMSY == EnumMonthSeasonYear.Year)
                {
                    if (PublicInfo.Sys_Comp.QYSDSNLB == "A") return "BDA0610994";
                    return "BDA0610779";
                }
            }
            else if (strSZMC == "消费税成品油")
            {
                return "BDA0610738";
            }
            else if (strSZMC == "消费税烟类")
            {
                return "BDA0610090";
            }
            else if (strSZMC == "消费税卷烟批发")
            {
                return "BDA0610017";
            }
            else if (strSZMC == "消费税小汽车")
            {
                return "BDA0610091";
            }
            else if (strSZMC == "消费税涂料")
            {
                return "BDA0610735";
            }
            else if (strSZMC == "消费税酒及酒精")
            {
                return "BDA0610744";
            }
            else if (strSZMC == "消费税电池")
            {
                return "BDA0610732";
            }
            else if (strSZMC == "消费税其他")
            {
                return "BDA0610109";
            }
            else if (strSZMC == "文化事业")
            {
                return "BDA0610334";
            }
            else if (strSZMC == "废弃电子")
            {
            }
            else if (strSZMC == "财务报表")
            {
                return "BDA0610100";
            }
            else if (strSZMC == "重点税源")
            {
                return "BDA0610165";
            }
            else if (strSZMC == "委托代征")
            {
                return "BDA0610130";
            }
            else if (strSZMC == "关联业务往来报告表")
            {
                return "BDA0610922";
            }
            else if (strSZMC == "分支机构年报")
            {
                return "BDA0611039";
            }
            else if (strSZMC == "扣缴储蓄存款利息所得个人所得税")
            {
                return "BDA0610249";
            }
            // Names are matched exactly. An unknown name, the empty 废弃电子 branch, or a 所得税 period
            // type that is none of Month, Season or Year all end here.
            return string.Empty;
        }


        /// <summary>
        /// 征收品目代码获得申报状态
        /// </summary>
        /// <param name="inZsxmdm">征收项目代码，也就是品目代码</param>
        /// <param name="inSQ">启始日期</param>
        /// <returns>返回未申报，0,1</returns>
        public static int GetSbzbByYzpmdmSQ(string inZsxmdm, string inSQ)
        {
            // Builds the filter by concatenation, passing each value through SqlEscape so an
            // embedded quote stays inside its literal. A null value becomes an empty '' literal,
            // because C# concatenates null as empty text.
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX> templist = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList("NSRSBH='" + SqlEscape(PublicInfo.Sys_Comp.NSRSBH) + "' and ZSXM_DM='" + SqlEscape(inZsxmdm) + "' and SSSQ='" + SqlEscape(inSQ) + "'");
            if (templist.Count > 0)
            {
                // When several records match, the first in the returned list is used; when none
                // match, the result is 0.
                return templist[0].SBBZ;
            }
            else
            {
                return 0;
            }
        }

        private static string SqlEscape(string value)
        {
            // Doubles each single quote, so a'b becomes a''b.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 征收品目代码获得申报文本
        /// </summary>
        /// <returns>返回未申报，申报成功</returns>
        public static string GetSbzbByYzpmdmSQText(string inZsxmdm, string inSQ)
        {
            int isb = GetSbzbByYzpmdmSQ(inZsxmdm, inSQ);
            // Only 1 maps to 申报成功. A result of 0 (no record) or any other value gives 未申报.
            if (isb == 1) return "申报成功";
            return "未申报";
        }
    }


}
