namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 延期缴纳税款申请界面接口
    /// </summary>
    public interface ISX_YQJNSKSQView
    {
    }
}
