namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-银行类界面接口
    /// </summary>
    public interface ITS_CW_YHView
    {
    }
}
