/*
 * Maps the branch financial report form's tax categories and its 2013 small-enterprise branch
 * sheet numbers onto shared enum values, so casting yields the shared codes.
 */
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_CW_FZ
    {
        /// <summary>
        /// 申报税种类别：财务报表、小企业分支机构财务报表
        /// </summary>
        private enum EnumOD_SB_SZMC
        {
            CWBB = EnumOD_SB_SZLB.CWBB,
            CWBB_XQYFZ = EnumOD_SB_SZLB.XQYFZ
        }

        /// <summary>
        /// 小企业分支机构财务报表（2013）的表单号
        /// </summary>
        private enum EnumCWBB2013_XQYFZ
        {
            /// <summary>
            /// Each member carries the shared form number of one branch sheet, so an int cast gives
            /// that sheet's code.
            /// </summary>
            CHPL = EnumOD_SB_BDH.OD_CW_FZ_Chpl,
            DQTZPL = EnumOD_SB_BDH.OD_CW_FZ_Dqtzpl,
            GDZCPL = EnumOD_SB_BDH.OD_CW_FZ_Gdzcpl,
            LRFPB = EnumOD_SB_BDH.OD_CW_FZ_Lrfpb,
            YFZGXCMX = EnumOD_SB_BDH.OD_CW_FZ_Yfzgxcmxb,
            YJSFMX = EnumOD_SB_BDH.OD_CW_FZ_Yjsfmxb,
            YSZKAZLJGPL = EnumOD_SB_BDH.OD_CW_FZ_Yszkazljgpl
        }
    }
}
