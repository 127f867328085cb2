namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 测试11111111111111界面接口
    /// </summary>
    public interface IOC_ZZLSDJCmdView
    {
    }
}
