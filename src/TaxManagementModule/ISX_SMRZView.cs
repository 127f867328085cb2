namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 实名认证界面接口
    /// </summary>
    public interface ISX_SMRZView
    {
    }
}
