namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 两证整合个体工商户登记信息确认界面接口
    /// </summary>
    public interface IRegistrationConfirmView
    {
    }
}
