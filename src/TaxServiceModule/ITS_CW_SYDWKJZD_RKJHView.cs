namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-人口计划事业单位界面接口
    /// </summary>
    public interface ITS_CW_SYDWKJZD_RKJHView
    {
    }
}
