namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 简并注销界面接口
    /// </summary>
    public interface ISX_ZXDJ_JBView
    {
    }
}
