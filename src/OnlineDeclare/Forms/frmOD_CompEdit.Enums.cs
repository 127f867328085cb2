namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_CompEdit
    {
        /// <summary>
        /// 所属区域（Sys_Comp.QYDM）：22 吉林省，23 黑龙江省（与 LoadData 第71行的显示相同）
        /// </summary>
        private enum EnumSys_CompQYDM
        {
            JiLin = 22,
            HeiLongJiang = 23
        }

        /// <summary>
        /// 小规模纳税人申报期（Sys_Comp.ZZ_XGMLX）：20 月度，30 季度
        /// </summary>
        private enum EnumZZ_XGMLX
        {
            月度 = 20,
            季度 = 30
        }

        /// <summary>
        /// 所得税小微标志（Sys_Comp.OD_SB_SDSXWBZ，新建企业为0）
        /// </summary>
        private enum EnumOD_SB_SDSXWBZ
        {
            不优惠 = 0,
            小于10万 = 1,
            大于等于10小于30万 = 2
        }

        /// <summary>
        /// 纳税人类别（Sys_Comp.NSRLB）：1 一般纳税人，2 小规模纳税人
        /// </summary>
        private enum EnumSys_CompNSRLB
        {
            一般纳税人 = 1,
            小规模纳税人 = 2
        }

        /// <summary>
        /// 是否企业所得税（Sys_Comp.SFSDS）：0 否，1 是
        /// </summary>
        private enum EnumSys_CompSFSDS
        {
            否 = 0,
            是 = 1
        }
    }
}
