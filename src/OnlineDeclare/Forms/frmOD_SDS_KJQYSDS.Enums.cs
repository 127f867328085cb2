using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SDS_KJQYSDS
    {
        /// <summary>
        /// 本表用到的表单号（与 EnumOD_SB_BDH 相同）
        /// </summary>
        private enum EnumOD_SB_BBLX
        {
            KJQYSDSBGB = (int)EnumOD_SB_BDH.OD_SDS_KJQYSDSBGB,
            KJQYSDSHTBAJ = (int)EnumOD_SB_BDH.OD_SDS_KJQYSDSHTBAXX,
            SD_SDS_HD = (int)EnumOD_SB_BDH.OD_SD_HDZS
        }

        /// <summary>
        /// 是否提取申请数据（企业设置中 1 为是）
        /// </summary>
        private enum EnumOD_SB_SFTQSQSJ
        {
            No = 0,
            Yes = 1
        }

        /// <summary>
        /// 是否必填（表样信息 IsMust 为 1 时必填）
        /// </summary>
        private enum EnumOD_SB_SFBT
        {
            No = 0,
            Yes = 1
        }

        /// <summary>
        /// 是否公式校验（表样 SFGSJY 为 1 时校验）
        /// </summary>
        private enum EnumOD_SB_SFGSJY
        {
            No = 0,
            Yes = 1
        }
    }
}
