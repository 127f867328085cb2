namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 货物运输业小规模纳税人异地代开增值税专用发票备案界面接口
    /// </summary>
    public interface IZHXXBG_HWYSYXGMNSRYDDKZZSZYFPBAView
    {
    }
}
