/*
 * Declares private enums of frmTS_CW_KJZZ_ZQ that name fixed integer values, which their summaries
 * tie to report frequency codes, a yes/no flag and the columns of four financial statement grids.
 */
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CW_KJZZ_ZQ
    {
        /// <summary>
        /// 财务报表报送频率（Sys_Comp.CW_YJNBZ）：1 月报，2 季报，3 年报
        /// </summary>
        private enum FreqEnum
        {
            Freq_YJY = 1,
            Freq_YJJ = 2,
            Freq_YJN = 3
        }

        /// <summary>
        /// 是否标志（TS_BB_BSY.SFGSJY）
        /// </summary>
        private enum EnumTrue
        {
            /// <summary>
            /// False is 0 and True is 1, so a stored 0 or 1 flag can be cast straight to this enum.
            /// </summary>
            False = 0,
            True = 1
        }

        /// <summary>
        /// 资产负债表列：左栏资产（行次、期末、年初），右栏负债和权益
        /// </summary>
        private enum EnumCW_KJZZ_ZQ_ZCFZ
        {
            LC1 = 1,
            JE1 = 2,
            JE2 = 3,
            /// <summary>
            /// The value jumps from 3 to 5, so index 4 has no name here and the right-hand block
            /// starts at 5.
            /// </summary>
            LC2 = 5,
            JE3 = 6,
            JE4 = 7
        }

        /// <summary>
        /// 利润表列：行次、本期金额、上期金额
        /// </summary>
        private enum EnumCW_KJZZ_ZQ_LRB
        {
            LC = 1,
            BJE = 2,
            SJE = 3
        }

        /// <summary>
        /// 现金流量表列：行次、本期金额、上期金额
        /// </summary>
        private enum EnumCW_KJZZ_ZQ_XJLLB
        {
            LC = 1,
            BQJE = 2,
            SQJE = 3
        }

        /// <summary>
        /// 所有者权益变动表列：第 0 列项目，1-8 列本年金额，9-16 列上年金额
        /// </summary>
        private enum EnumCW_KJZZ_ZQ_SYZQYB
        {
            /// <summary>
            /// Values run 1 to 16 with no gaps, and each SN member is its BN counterpart plus 8;
            /// for example, BNTZZB is 1 and SNTZZB is 9.
            /// </summary>
            BNTZZB = 1,
            BNKTZB = 2,
            BNYHGQ = 3,
            BNHBFCYHL = 4,
            BNYYGJJ = 5,
            BNYCFZZB = 6,
            BNGZBCFZ = 7,
            BNFFZB = 8,
            SNTZZB = 9,
            SNKTZB = 10,
            SNYHGQ = 11,
            SNHBFCYHL = 12,
            SNYYGJJ = 13,
            SNYCFZZB = 14,
            SNGZBCFZ = 15,
            SNFFZB = 16
        }
    }
}
