namespace Pelbevio.eTax.Fpyy.Model
{
    /// <summary>
    /// 代开申请状态：FpState 存放其数值（"10" 未提交、"11" 已提交，"10"、"12" 可修改、删除、提交）
    /// </summary>
    public enum EnumPzState
    {
        未提交 = 10,
        已提交 = 11,
        审核未通过 = 12,
        已开票 = 13
    }

    /// <summary>
    /// 从选中模板新增：modelOne 以可修改的申请为模板，modelTwo 以已提交的申请为模板
    /// </summary>
    public enum EnumDkModel
    {
        modelOne,
        modelTwo
    }
}
