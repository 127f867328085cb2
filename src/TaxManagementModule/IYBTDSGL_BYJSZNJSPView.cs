namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 不予加收滞纳金审批界面接口
    /// </summary>
    public interface IYBTDSGL_BYJSZNJSPView
    {
    }
}
