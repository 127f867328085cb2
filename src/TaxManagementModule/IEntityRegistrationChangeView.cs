namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 单位纳税人登记界面接口
    /// </summary>
    public interface IEntityRegistrationChangeView
    {
    }
}
