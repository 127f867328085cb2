namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 企业所得税汇总纳税备案界面接口
    /// </summary>
    public interface ISX_QYSDSQSBAView
    {
    }
}
