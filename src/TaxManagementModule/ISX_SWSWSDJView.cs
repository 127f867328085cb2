namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 外商投资企业和外国企业所得税延长界面接口
    /// </summary>
    public interface ISX_SWSWSDJView
    {
    }
}
