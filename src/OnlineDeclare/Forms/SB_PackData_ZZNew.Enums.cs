namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class SB_PackData_ZZNew
    {
        /// <summary>
        /// 纳税人类别（Sys_Comp.NSRLB）：1 增值税一般纳税人，2 小规模纳税人
        /// </summary>
        private enum EnumNSRLB
        {
            增值税一般纳税人 = 1,
            小规模纳税人 = 2
        }

        /// <summary>
        /// 小规模纳税人申报期（Sys_Comp.ZZ_XGMLX）：20 按月，30 按季
        /// </summary>
        private enum EnumDJZCLX
        {
            月度 = 20,
            季度 = 30
        }
    }
}
