namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 出口企业放弃退（免）税权报告界面接口
    /// </summary>
    public interface IExitApplicationHostView
    {
    }
}
