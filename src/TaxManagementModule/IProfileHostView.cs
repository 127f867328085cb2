namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 资源税管理证明乙界面接口
    /// </summary>
    public interface IProfileHostView
    {
    }
}
