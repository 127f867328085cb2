namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 存量房销售信息采集界面接口
    /// </summary>
    public interface ISX_CLFXSXXCJView
    {
    }
}
