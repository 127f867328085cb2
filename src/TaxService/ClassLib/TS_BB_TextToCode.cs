/*
 * Turns display names back into codes. Each call is forwarded unchanged to the method with the
 * same suffix in OnlineDeclare's OD_BB_TextToCode, so both modules resolve names against the same
 * tables. TS_NULLToEmpty and TS_ObjectToString forward general string conversions in the same way.
 * No state is kept.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 名称转代码（与 OnlineDeclare.ClassLib.OD_BB_TextToCode 相同的代码表）
    /// </summary>
    public class TS_BB_TextToCode
    {

        /// <summary>
        /// The list name and the code are passed in the order given. Swapping the two strings still
        /// compiles but looks up the wrong thing.
        /// </summary>
        public static string TS_ComlLstData(string str_Name, string strDm)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_TextToCode.OD_ComlLstData(str_Name, strDm);
        }

        public static string TS_DM_CW_XMLX(string strMC)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_TextToCode.OD_DM_CW_XMLX(strMC);
        }

        public static string TS_DM_DJLB(string strMC)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_TextToCode.OD_DM_DJLB(strMC);
        }

        public static string TS_DM_DJLB_01(string strMC)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_TextToCode.OD_DM_DJLB_01(strMC);
        }

        public static string TS_DM_DJLB_yhs(string strMC)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_TextToCode.OD_DM_DJLB_yhs(strMC);
        }

        public static string TS_DM_DJZCLX(string strMC)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_TextToCode.OD_DM_DJZCLX(strMC);
        }

        /// <summary>
        /// Unlike its neighbours, this method's parameter is named strDM. It is still forwarded
        /// as-is to OD_DM_JJKFQ.
        /// </summary>
        public static string TS_DM_JJKFQ(string strDM)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_TextToCode.OD_DM_JJKFQ(strDM);
        }

        public static string TS_DM_JLDW(string strMC)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_TextToCode.OD_DM_JLDW(strMC);
        }

        public static string TS_DM_SFZJLX(string strMC)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_TextToCode.OD_DM_SFZJLX(strMC);
        }

        public static string TS_DM_TDDJ(string strMC)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_TextToCode.OD_DM_TDDJ(strMC);
        }

        public static string TS_DM_ZSPM(string strMC)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_TextToCode.OD_DM_ZSPM(strMC);
        }

        /// <summary>
        /// This lookup has no counterpart in TS_BB_CodeToText, where the levy-item name comes from
        /// TS_SD_Comlst_ZSXM instead.
        /// </summary>
        public static string TS_DM_ZSXM(string strMC)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_TextToCode.OD_DM_ZSXM(strMC);
        }

        public static string TS_NULLToEmpty(string str)
        {
            // Its null and empty handling is whatever OD_NULLToEmpty does; this wrapper adds
            // nothing.
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_TextToCode.OD_NULLToEmpty(str);
        }

        public static string TS_ObjectToString(object obj)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_TextToCode.OD_ObjectToString(obj);
        }

        public static string TS_TYSB_SL(string strMC)
        {
            return Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_TextToCode.OD_TYSB_SL(strMC);
        }

    }
}
