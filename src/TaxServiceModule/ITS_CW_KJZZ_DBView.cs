namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-企业会计准则_担保企业界面接口
    /// </summary>
    public interface ITS_CW_KJZZ_DBView
    {
    }
}
