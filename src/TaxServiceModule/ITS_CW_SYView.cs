namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-事业类界面接口
    /// </summary>
    public interface ITS_CW_SYView
    {
    }
}
