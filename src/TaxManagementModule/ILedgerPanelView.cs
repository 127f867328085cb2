namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 非居民企业选择由其主要机构场所汇总缴纳企业所得税的审批界面接口
    /// </summary>
    public interface ILedgerPanelView
    {
    }
}
