namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-内蒙地方煤炭生产企业会计核算办法界面接口
    /// </summary>
    public interface ITS_CW_NMHZSView
    {
    }
}
