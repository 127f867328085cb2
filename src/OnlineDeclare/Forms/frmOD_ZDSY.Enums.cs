/*
 * Holds a constant for the survey's tax-category enum value and a small object-to-int conversion
 * helper, both nested in the form.
 */
using System;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZDSY
    {
        /// <summary>
        /// 重点税源报表的税种类别
        /// </summary>
        private static class BDZdsyBase
        {
            /// <summary>
            /// Serves as the form number for edit checks, locking and status lookup.
            /// </summary>
            public const int BDH_ZDSYJBSJ = (int)EnumOD_SB_SZLB.OD_SB_ZDSY;
        }

        /// <summary>
        /// 数值转换
        /// </summary>
        private static class ConvertEx
        {
            public static int ToInt(object inValue)
            {
                // A null input gives 0, and non-numeric text throws FormatException.
                return Convert.ToInt32(inValue);
            }
        }
    }
}
