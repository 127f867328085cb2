namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 法律责任与救济事项界面接口
    /// </summary>
    public interface IReliefApplicationView
    {
    }
}
