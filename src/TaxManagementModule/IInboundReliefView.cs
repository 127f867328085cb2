namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 出口退(抵)税界面接口
    /// </summary>
    public interface IInboundReliefView
    {
    }
}
