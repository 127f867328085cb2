namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 预报简易征收申请书界面接口
    /// </summary>
    public interface ISX_YBSimpleView
    {
    }
}
