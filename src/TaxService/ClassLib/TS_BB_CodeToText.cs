/*
 * Turns codes into display text for the tax service. Most static methods pass their argument
 * unchanged to the method with the same suffix in OnlineDeclare's OD_BB_CodeToText, so both
 * modules read the same code tables. TS_FSSR_ZSBZ and the TS_SB_SZMC overloads do their own
 * lookups. TS_SB_SZMC first tries the zsxm code list and then falls back to the first form of the
 * category. The record overload reroutes TS_JJGF records to the item code chosen on the form.
 * Nothing is cached or shared between calls.
 */
using System;
using System.Linq;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 代码转名称（与 OnlineDeclare.ClassLib.OD_BB_CodeToText 相同的代码表）
    /// </summary>
    public class TS_BB_CodeToText
    {

        public static string TS_DM_CW_XMLX(string strDM)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_CW_XMLX(strDM);
        }

        public static string TS_DM_DJLB(string strDM)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_DJLB(strDM);
        }

        public static string TS_DM_DJLB_01(string strDM)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_DJLB_01(strDM);
        }

        public static string TS_DM_DJLB_yhs(string strDM)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_DJLB_yhs(strDM);
        }

        public static string TS_DM_DJZCLX(string strDM)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_DJZCLX(strDM);
        }

        public static string TS_DM_JJKFQ(string strDM)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_JJKFQ(strDM);
        }

        public static string TS_DM_JLDW(string strDM)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_JLDW(strDM);
        }

        public static string TS_DM_NSRZT(string strDM)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_NSRZT(strDM);
        }

        public static string TS_DM_QS_QSZYDX(string strDM)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_QS_QSZYDX(strDM);
        }

        public static string TS_DM_QS_QSZYFS(string strDM)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_QS_QSZYFS(strDM);
        }

        public static string TS_DM_QS_QSZYYT(string strDM)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_QS_QSZYYT(strDM);
        }

        public static string TS_DM_SFZJLX(string strDM)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_SFZJLX(strDM);
        }

        public static string TS_DM_TDDJ(string strDM)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_TDDJ(strDM);
        }

        public static string TS_DM_WRLB(string strDM)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_WRLB(strDM);
        }

        public static string TS_DM_YHS_XM(string strDM)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_YHS_XM(strDM);
        }

        /// <summary>
        /// The parameter is named strMC but is forwarded unchanged, the same way as the code
        /// arguments of the other methods.
        /// </summary>
        public static string TS_DM_ZSPM(string strMC)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_ZSPM(strMC);
        }

        public static string TS_DM_ZSPM_LB(string strMC)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_DM_ZSPM_LB(strMC);
        }

        public static string TS_SD_Comlst_GDZYS_ZSPM(string strMC)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_SD_Comlst_GDZYS_ZSPM(strMC);
        }

        public static string TS_SD_Comlst_ZSXM(string strMC)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_SD_Comlst_ZSXM(strMC);
        }

        public static string[] TS_SD_Comlst_ZYS_CS(string strMC)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_SD_Comlst_ZYS_CS(strMC);
        }

        /// <summary>
        /// 非税收入征收项目代码转名称
        /// </summary>
        public static string TS_FSSR_ZSXM(string strDM)
        {
            // This forwards to OD_SB_ZFXMDM rather than a method named after FSSR, so any change
            // to that table changes these names.
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_SB_ZFXMDM(strDM);
        }

        /// <summary>
        /// 非税收入征收品目代码转名称（征收品目代码表），无此代码时返回代码本身
        /// </summary>
        public static string TS_FSSR_ZSPM(string strDM)
        {
            // Names come from the XML-backed levy-item table, unlike TS_DM_ZSPM, which goes
            // through OD_DM_ZSPM.
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.OD_ZSPMDMToMC_ByXML(strDM);
        }

        /// <summary>
        /// 非税收入征收品目的征收标准（征收品目代码表的费率），无此代码时为空
        /// </summary>
        public static string TS_FSSR_ZSBZ(string strDM)
        {
            // The whole levy-item list is loaded on every call and searched in order with exact,
            // case-sensitive string equality. The first match wins if codes repeat.
            var model = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_DM_Zspm().GetModelListAll()
                .Find(o => o.ZSPMDM == strDM);
            // A missing code gives string.Empty. A found one gives SL in its default ToString
            // form.
            return model == null ? string.Empty : model.SL.ToString();
        }

        /// <summary>
        /// 地税申报记录的税种名称：税种类别（多为征收项目代码）在征收项目代码表（zsxm）中的名称，不在表中的取该类别首张报表（报表顺序OrderNo第一张，即其主表，如营业税纳税申报表）的名称
        /// </summary>
        public static string TS_SB_SZMC(int szlb)
        {
            // The code list is keyed by the list name "zsxm" and szlb as text. For example, szlb
            // 10101 is looked up as "10101".
            Pelbevio.eTax.TaxService.Model.TS_BB_ComLst zsxm = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_ComLst().GetModel("zsxm", szlb.ToString());
            // A code-list entry takes priority even when the category also has forms in TS_BB_BXX.
            if (zsxm != null) return zsxm.Name;
            // For the fallback, all form rows are loaded and filtered in memory. The lowest
            // OrderNo wins, and because OrderBy is stable, ties keep the earlier row.
            Pelbevio.eTax.TaxService.Model.TS_BB_BXX bxx = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BXX().GetModelListAll()
                .Where(b => b.SZLB == szlb).OrderBy(b => b.OrderNo).FirstOrDefault();
            // With neither a code entry nor a form, the result is an empty string, never null.
            return bxx == null ? string.Empty : bxx.BSM;
        }

        /// <summary>
        /// 地税申报记录的税种名称：通用申报（其税种类别 10101 不是它的征收项目）取申报表上所选的征收项目（ZSXM_DM），其余同上
        /// </summary>
        public static string TS_SB_SZMC(Pelbevio.eTax.TaxService.Model.DeclarationInfo sbxx)
        {
            int zsxm;
            // The item code is used only when SZLB is TS_JJGF and ZSXM_DM parses as an int. For
            // example, ZSXM_DM "abc" falls back to SZLB. The && skips TryParse for other
            // categories. sbxx must not be null.
            return sbxx.SZLB == (int)EnumTS_SB_SZLB.TS_JJGF && int.TryParse(sbxx.ZSXM_DM, out zsxm) ? TS_SB_SZMC(zsxm) : TS_SB_SZMC(sbxx.SZLB);
        }

        public static String get_rq(String rq, String lx)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_CodeToText.get_rq(rq, lx);
        }

    }
}
