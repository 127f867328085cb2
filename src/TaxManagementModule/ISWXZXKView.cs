namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 税务行政许可界面接口
    /// </summary>
    public interface ISWXZXKView
    {
    }
}
