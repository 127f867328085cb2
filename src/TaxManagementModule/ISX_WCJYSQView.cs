namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 外出经营申请界面接口
    /// </summary>
    public interface ISX_WCJYSQView
    {
    }
}
