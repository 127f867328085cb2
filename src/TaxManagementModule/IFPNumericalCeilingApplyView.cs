namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 数值限额申请界面接口
    /// </summary>
    public interface IFPNumericalCeilingApplyView
    {
    }
}
