namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 增值税申报期限类型（Sys_Comp.ZZ_XGMLX）：20 按月，30 按季（与 SB_PackData_ZZNew.GetSQ 相同的取值）。
    /// </summary>
    public enum EnumOD_ZZ_XGMLX
    {
        月 = 20,
        季 = 30
    }
}
