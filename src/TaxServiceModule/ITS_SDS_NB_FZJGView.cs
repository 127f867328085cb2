namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 所得税-分支机构年度界面接口
    /// </summary>
    public interface ITS_SDS_NB_FZJGView
    {
    }
}
