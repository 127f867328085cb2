/*
 * Declares three private nested enums for the form: table numbers taken from EnumOD_SB_BDH, a
 * reporting-cycle code and a yes/no flag.
 */
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_CW_YBQY
    {
        /// <summary>
        /// 一般企业财务报表的报表（表单号）；合并报表为集团企业的表
        /// </summary>
        private enum EnumOD_SB_ZXBBZL
        {
            /// <summary>
            /// Each member takes its value from an EnumOD_SB_BDH member, so a cast between the two
            /// enums keeps the same table number.
            /// </summary>
            资产负债表 = EnumOD_SB_BDH.OD_CW_YBQY_Zcfzb,
            利润表 = EnumOD_SB_BDH.OD_CW_YBQY_Lrb,
            现金流量表 = EnumOD_SB_BDH.OD_CW_YBQY_Xjllb,
            所有者权益变动表 = EnumOD_SB_BDH.OD_CW_YBQY_Syzqybdb,
            /// <summary>
            /// The four merged entries take JTQY values, not YBQY values.
            /// </summary>
            合并资产负债表 = EnumOD_SB_BDH.OD_CW_JTQY_Zcfzb,
            合并利润表 = EnumOD_SB_BDH.OD_CW_JTQY_Lrb,
            合并现金流量表 = EnumOD_SB_BDH.OD_CW_JTQY_Xjllb,
            合并所有者权益变动表 = EnumOD_SB_BDH.OD_CW_JTQY_Syzqybdb
        }

        /// <summary>
        /// 财务报表报送期间（Sys_Comp.CW_YJNBZ）：1 按月，2 按季，3 按年
        /// </summary>
        private enum EnumOD_SB_JZXS
        {
            /// <summary>
            /// A cycle code outside 1 to 3 has no member here.
            /// </summary>
            按月申报 = 1,
            按季申报 = 2,
            按年申报 = 3
        }

        /// <summary>
        /// 是否（OD_BB_BSY.SFGSJY）
        /// </summary>
        private enum EnumOD_SB_SFGSJY
        {
            否 = 0,
            是 = 1
        }
    }
}
