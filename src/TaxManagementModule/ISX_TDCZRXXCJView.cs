namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 土地出（转）让信息采集界面接口
    /// </summary>
    public interface ISX_TDCZRXXCJView
    {
    }
}
