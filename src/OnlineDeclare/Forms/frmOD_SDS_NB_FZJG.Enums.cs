using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SDS_NB_FZJG
    {
        /// <summary>
        /// 是否公式校验（表样 SFGSJY 为 1 时校验）
        /// </summary>
        private enum EnumOD_SFGSTY
        {
            无 = 0,
            有 = 1
        }

        /// <summary>
        /// 申报锁定用的税种（企业所得税总分机构）
        /// </summary>
        private enum EnumOD_SB_SBSB
        {
            申报 = (int)EnumOD_SB_SZLB.SDS_FZJG
        }

        /// <summary>
        /// 单元格 Tag：1 为公式结果（清空时只清这些单元格）
        /// </summary>
        private enum EnumFpsCheck
        {
            公式结果 = 1
        }
    }
}
