namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 复业信息界面接口
    /// </summary>
    public interface IExpenseRegistrationView
    {
    }
}
