namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 新管户纳税人递交资料界面接口
    /// </summary>
    public interface ISX_XGMNSRDJView
    {
    }
}
