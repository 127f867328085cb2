using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_FJMQYSDS_HDZS_NB
    {
        /// <summary>
        /// 非居民企业所得税（核定征收）各主表的表单号（同 EnumOD_SB_BDH）：ND 年度，YJ 季度，FJMQYSDS_Z_B 核定征收年度 B 类
        /// </summary>
        private enum EnumOD_SB_ReportID
        {
            FJMQYSDSND_Z_B = (int)EnumOD_SB_BDH.OD_SB_FJMQYSDS_HDZS_NB,
            FJMQYSDSYJ_Z_B = (int)EnumOD_SB_BDH.OD_SB_FJMQYSDS_HDZS_YJB,
            FJMQYSDS_Z_B = (int)EnumOD_SB_BDH.OD_SD_YJNB_HDZS
        }

        /// <summary>
        /// 是否（Sys_Comp.OD_SFTQSQSJ 等标志：1 是）
        /// </summary>
        private enum YsOpr
        {
            是 = 1
        }

        /// <summary>
        /// 重填前检查是否可修改所用的税种类别（本表申报所用的 EnumOD_SB_SZLB.FJMQYSDS）
        /// </summary>
        private enum BillBackConstVar
        {
            CopyReset = (int)EnumOD_SB_SZLB.FJMQYSDS
        }
    }
}
