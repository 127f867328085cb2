namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 企业所得税汇总纳税企业总分支机构信息备案界面接口
    /// </summary>
    public interface ICommandFormHostView
    {
    }
}
