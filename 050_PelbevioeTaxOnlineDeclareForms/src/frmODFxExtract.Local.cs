using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmODFxExtract
    {
        /// <summary>
        /// 下载期初数据时所存报表的表单号（EnumOD_SB_BDH）：非居民企业核定征收年报、减免税企业清算所得税申报表、
        /// 税收调查企业表。
        /// </summary>
        private enum FxType
        {
            FJM_NB_HD_NormalNormal = (int)EnumOD_SB_BDH.OD_SB_FJMQYSDS_HDZS_NB,
            JMQY_QSSDS_NormalNormal = (int)EnumOD_SB_BDH.OD_JMQYQSSDS_SBB,
            TJYZ = (int)EnumOD_SB_BDH.OD_SSQYDC_QYB
        }

        /// <summary>
        /// 减免性质代码转为表内显示的“代码 名称”（代码表中查不到时原样返回代码）。
        /// </summary>
        private static string ResolveCodeName(string code)
        {
            OD_BB_ComLstItem item = FpSOperater.GetComLstCodeNameItem(code);
            return item == null ? code : item.Code + " " + item.Name;
        }
    }
}
