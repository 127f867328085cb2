/*
 * Gives the form private constants that tie its main sheet and its declaration voucher type to
 * values of the shared tax category and voucher code enums.
 */
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Yl
    {
        /// <summary>
        /// 烟类消费税各表的税种类别
        /// </summary>
        private static class OD_SB_UISZDM
        {
            public const int 主表 = (int)EnumOD_SB_SZLB.XFS_yl;
        }

        /// <summary>
        /// 应征凭证种类代码
        /// </summary>
        private enum EnumYZPZZL_DM
        {
            消费税_消费税及附加税费申报表 = (int)EnumOD_SB_PZZLDM.XFS_yl
        }
    }
}
