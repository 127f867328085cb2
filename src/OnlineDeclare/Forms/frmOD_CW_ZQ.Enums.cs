/*
 * Gives the securities financial-statement form a private enum whose single member carries the
 * financial-statement value of EnumOD_SB_SZLB.
 */
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_CW_ZQ
    {
        /// <summary>
        /// 证券类财务报表的申报税种类别（财务报表）
        /// </summary>
        private enum EnumMenu_SB_SZWG
        {
            ZhongTianTi = EnumOD_SB_SZLB.CWBB
        }
    }
}
