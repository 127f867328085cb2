namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 税务代保管资金收取界面接口
    /// </summary>
    public interface ISWDBGZJSQView
    {
    }
}
