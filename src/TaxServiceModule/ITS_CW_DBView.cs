namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-担保类界面接口
    /// </summary>
    public interface ITS_CW_DBView
    {
    }
}
