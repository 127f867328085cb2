namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 两证整合个体工商户信息变更界面接口
    /// </summary>
    public interface IChangeRegistrationView
    {
    }
}
