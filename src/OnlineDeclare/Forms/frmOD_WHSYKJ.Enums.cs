/*
 * Declares a private enum for frmOD_WHSYKJ whose single member takes its number from
 * EnumOD_SB_BDH.OD_WHKJ_DKDJBGB.
 */
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_WHSYKJ
    {
        /// <summary>
        /// 文化事业建设费扣缴的表单号（与 EnumOD_SB_BDH 相同）
        /// </summary>
        private enum EnumOD_WHKJ_BDH
        {
            文化事业建设费扣缴报告表 = (int)EnumOD_SB_BDH.OD_WHKJ_DKDJBGB
        }
    }
}
