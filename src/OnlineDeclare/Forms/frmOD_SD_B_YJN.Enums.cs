/*
 * Private enums for this form: named row and column indexes for the main sheet S1000000, plus form
 * numbers that take their values from EnumOD_SB_BDH.
 */
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_B_YJN
    {
        /// <summary>
        /// 主表（S1000000）的行号：SnR行号
        /// </summary>
        private enum RowNum
        {
            /// <summary>
            /// Each member's value is the row number in its name, so casting it to int gives that
            /// row. Rows 4, 10, 11, 26 and 27 have no member.
            /// </summary>
            S1000000R3 = 3,
            S1000000R5 = 5,
            S1000000R6 = 6,
            S1000000R7 = 7,
            S1000000R8 = 8,
            S1000000R9 = 9,
            S1000000R12 = 12,
            S1000000R13 = 13,
            S1000000R14 = 14,
            S1000000R15 = 15,
            S1000000R16 = 16,
            S1000000R17 = 17,
            S1000000R18 = 18,
            S1000000R19 = 19,
            S1000000R20 = 20,
            S1000000R21 = 21,
            S1000000R22 = 22,
            S1000000R23 = 23,
            S1000000R24 = 24,
            S1000000R25 = 25,
            S1000000R28 = 28,
            S1000000R29 = 29,
            S1000000R30 = 30
        }

        /// <summary>
        /// 主表（S1000000）的列号：SnC列号
        /// </summary>
        private enum ColNum
        {
            /// <summary>
            /// Each value is the column number in its name. Column 2 has no member.
            /// </summary>
            S1000000C1 = 1,
            S1000000C3 = 3,
            S1000000C4 = 4,
            S1000000C5 = 5
        }

        /// <summary>
        /// 本表的表单号（与 EnumOD_SB_BDH 相同）
        /// </summary>
        private enum EnumOD_SB_BB
        {
            month580 = (int)EnumOD_SB_BDH.OD_SD_HDZS,
            month581 = (int)EnumOD_SB_BDH.OD_SD_YJNB_HDZS,
            season582 = (int)EnumOD_SB_BDH.OD_SD_YJNB_HDZS2018jiu
        }

        /// <summary>
        /// 各版本主表的表单号（工作表 Tag）
        /// </summary>
        private enum Keys_Sheet
        {
            /// <summary>
            /// These three values are the ones EnumOD_SB_BB uses, in the same order, so members at
            /// matching positions are equal as ints.
            /// </summary>
            SD_B_A100000_Sheet = (int)EnumOD_SB_BDH.OD_SD_HDZS,
            SD_B_A100000_Sheet1New = (int)EnumOD_SB_BDH.OD_SD_YJNB_HDZS,
            SD_B_A100000_Sheet2New = (int)EnumOD_SB_BDH.OD_SD_YJNB_HDZS2018jiu
        }

        /// <summary>
        /// 是否（企业设置中 1 为是）
        /// </summary>
        private enum EnumSfType
        {
            否 = 0,
            是 = 1
        }

        /// <summary>
        /// 申报锁定的期别类型（按名称传递）
        /// </summary>
        private enum EnumDeclareType
        {
            /// <summary>
            /// The lock type is passed by name, so renaming this member changes the text that is
            /// passed.
            /// </summary>
            Month
        }
    }
}
