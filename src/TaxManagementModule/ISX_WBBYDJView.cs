namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 外部涉税信息登记表界面接口
    /// </summary>
    public interface ISX_WBBYDJView
    {
    }
}
