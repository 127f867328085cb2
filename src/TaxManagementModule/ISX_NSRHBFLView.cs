namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 合并报告界面接口
    /// </summary>
    public interface ISX_NSRHBFLView
    {
    }
}
