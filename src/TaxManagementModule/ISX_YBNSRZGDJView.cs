namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 一般纳税人资格登记界面接口
    /// </summary>
    public interface ISX_YBNSRZGDJView
    {
    }
}
