namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 纳税信用界面接口
    /// </summary>
    public interface INSXYView
    {
    }
}
