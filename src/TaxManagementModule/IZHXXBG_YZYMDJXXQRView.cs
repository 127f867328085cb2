namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 一照一码登记信息确认界面接口
    /// </summary>
    public interface IZHXXBG_YZYMDJXXQRView
    {
    }
}
