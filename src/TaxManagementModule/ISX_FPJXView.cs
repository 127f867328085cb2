namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 发票缴销界面接口
    /// </summary>
    public interface ISX_FPJXView
    {
    }
}
