namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 增值税纳税人类型变更界面接口
    /// </summary>
    public interface IZHXXBG_ZZSNSRLXBGView
    {
    }
}
