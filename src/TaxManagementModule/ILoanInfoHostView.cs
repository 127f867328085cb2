namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 代开退税资格信息报告界面接口
    /// </summary>
    public interface ILoanInfoHostView
    {
    }
}
