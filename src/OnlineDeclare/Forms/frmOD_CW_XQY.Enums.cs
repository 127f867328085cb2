/*
 * Nests the small-enterprise financial report voucher type code; UpdateSBState passes its int
 * value, as a string, to DeclareLocked.
 */
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_CW_XQY
    {
        /// <summary>
        /// 小企业财务报表的凭证种类代码
        /// </summary>
        private static class PZZLDM
        {
            public static class CW_XQY_ZCFZB
            {
                public enum JD_BBDLDM
                {
                    QY_CW_XQY_ZCFZB = EnumOD_SB_PZZLDM.CW_XQY
                }
            }
        }
    }
}
