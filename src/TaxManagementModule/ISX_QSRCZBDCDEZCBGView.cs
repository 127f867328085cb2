namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 清算人持证变动报告界面接口
    /// </summary>
    public interface ISX_QSRCZBDCDEZCBGView
    {
    }
}
