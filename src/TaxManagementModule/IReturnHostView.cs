namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 两证整合个体工商户清税申报界面接口
    /// </summary>
    public interface IReturnHostView
    {
    }
}
