/*
 * Names this form's four attached sheets with values taken from EnumOD_SB_BDH, so an integer sheet
 * number matches the same sheet in either enum.
 */
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Jjjj
    {
        /// <summary>
        /// 本表各附表的表单号（与 EnumOD_SB_BDH 相同），各按其加载方法所读的表：本期准予抵减税额（252）、生产经营情况（253）、
        /// BJZBSBB（254）、JSJGBJQD（255）
        /// </summary>
        private enum EnumBB
        {
            /// <summary>
            /// Casting through int keeps each value equal to its form number.
            /// </summary>
            基金保障资金使用情况报表 = (int)EnumOD_SB_BDH.OD_XF_JJJJ_BQZYDJSEJSB,
            基金生产经营情况表 = (int)EnumOD_SB_BDH.OD_XF_JJJJ_SCJYQKB,
            基金保障资金占地情况表 = (int)EnumOD_SB_BDH.OD_XF_JJJJ_BJZBSBB,
            基金建设价格标准清单 = (int)EnumOD_SB_BDH.OD_XF_JJJJ_JSJGBJQD
        }
    }
}
