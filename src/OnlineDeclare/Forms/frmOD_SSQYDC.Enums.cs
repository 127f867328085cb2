/*
 * Holds the private enumerations the survey form uses in place of bare numbers: sheet column and
 * row indexes, the form numbers of its three sheets, and status values for declaration records.
 * Code casts these values to int to index cells or compare stored fields, so changing a value
 * changes which cell or record it selects.
 */
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SSQYDC
    {
        /// <summary>
        /// 列号：Cind列号
        /// </summary>
        private enum EnumOD_Cind
        {
            /// <summary>
            /// Each CindN equals N, so casting it to int gives the column index directly; Cind40
            /// reaches the last column the goods/services sheet fills.
            /// </summary>
            Cind0 = 0,
            Cind1 = 1,
            Cind2 = 2,
            Cind3 = 3,
            Cind4 = 4,
            Cind5 = 5,
            Cind6 = 6,
            Cind7 = 7,
            Cind8 = 8,
            Cind9 = 9,
            Cind10 = 10,
            Cind11 = 11,
            Cind12 = 12,
            Cind13 = 13,
            Cind14 = 14,
            Cind15 = 15,
            Cind16 = 16,
            Cind17 = 17,
            Cind18 = 18,
            Cind19 = 19,
            Cind20 = 20,
            Cind21 = 21,
            Cind22 = 22,
            Cind23 = 23,
            Cind24 = 24,
            Cind25 = 25,
            Cind26 = 26,
            Cind27 = 27,
            Cind28 = 28,
            Cind29 = 29,
            Cind30 = 30,
            Cind31 = 31,
            Cind32 = 32,
            Cind33 = 33,
            Cind34 = 34,
            Cind35 = 35,
            Cind36 = 36,
            Cind37 = 37,
            Cind38 = 38,
            Cind39 = 39,
            Cind40 = 40
        }

        /// <summary>
        /// 行号：Rind行号
        /// </summary>
        private enum EnumOD_Rind
        {
            /// <summary>
            /// Only these four row indexes are named, so the gaps between values are expected.
            /// </summary>
            Rind4 = 4,
            Rind5 = 5,
            Rind8 = 8,
            Rind221 = 221
        }

        /// <summary>
        /// 税收企业调查各表的表单号（与 EnumOD_BB_BDH 相同）
        /// </summary>
        private enum EnumOD_BDH
        {
            /// <summary>
            /// These values are cast from EnumOD_BB_BDH, so they follow any change made to that
            /// enum.
            /// </summary>
            BDH70001_B = (int)EnumOD_BB_BDH.BDH70001,
            BDH70002_B = (int)EnumOD_BB_BDH.BDH70002,
            BDH70003_B = (int)EnumOD_BB_BDH.BDH70003
        }

        /// <summary>
        /// 申报记录的申报标志（SBBZ）：1 申报成功
        /// </summary>
        private enum FxSbjzzt
        {
            申报完成 = 1
        }

        /// <summary>
        /// 申报状态：0 未申报，1 申报成功，3 申报处理中（锁定）
        /// </summary>
        private enum EnumOD_SB_SBZT
        {
            WeiSB = 0,
            LDZ = 3
        }
    }
}
