/*
 * Ties the insurance financial report form's review state to the financial-report tax category
 * value.
 */
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_CW_BX
    {
        /// <summary>
        /// 保险类财务报表的申报税种类别（财务报表）
        /// </summary>
        private enum EnumSBFX
        {
            ReViewState = EnumOD_SB_SZLB.CWBB
        }
    }
}
