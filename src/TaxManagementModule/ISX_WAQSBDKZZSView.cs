namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 未按期申报抵扣增值税界面接口
    /// </summary>
    public interface ISX_WAQSBDKZZSView
    {
    }
}
