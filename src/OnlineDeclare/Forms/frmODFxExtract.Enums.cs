/*
 * Declares numeric IDs as private nested types of the form: two enums of report submission IDs and
 * one enum of taxpayer categories.
 */
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmODFxExtract
    {
        /// <summary>
        /// 小规模纳税人增值税申报表的报送ID（EnumOD_SB_BDH：主表120、附表一121、减免税明细表123）
        /// </summary>
        private enum EnumOD_ZB_ZZS_XGMS_01
        {
            增值税纳税申报表小规模纳税人适用 = 120,
            税额抵减情况表小规模纳税人适用 = 121,
            增值税减免税申报明细表小规模纳税人适用 = 123
        }

        /// <summary>
        /// 小规模纳税人申报各表的报送ID（主表120、附表一121、减免税明细表123、附加税费情况表130）
        /// </summary>
        private enum OD_ZZ_XGM_Bxid
        {
            /// <summary>
            /// Values 120, 121 and 123 repeat those of EnumOD_ZB_ZZS_XGMS_01; only 130 is new.
            /// </summary>
            _ZB = 120,
            _FB01 = 121,
            _JMMXB = 123,
            _FJSSB = 130
        }

        private static class EnumCommon
        {
            /// <summary>
            /// 纳税人类别（Sys_Comp.NSRLB）：1 一般纳税人，2 小规模纳税人
            /// </summary>
            public enum NSRLB
            {
                /// <summary>
                /// Value 1 matches the NSRLB check that sets voucher type 106; every other value
                /// gives 280.
                /// </summary>
                YBNSRJQYNSRZZSXGMNSRFLB = 1,
                XGMNSRJQYNSRZZSXGMNSR = 2
            }
        }
    }
}
