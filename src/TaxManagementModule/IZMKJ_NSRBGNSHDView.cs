namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 纳税人变更纳税定额核准界面接口
    /// </summary>
    public interface IZMKJ_NSRBGNSHDView
    {
    }
}
