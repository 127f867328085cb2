namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 出口退（免）税企业资格信息报告界面接口
    /// </summary>
    public interface IServiceItemCView
    {
    }
}
