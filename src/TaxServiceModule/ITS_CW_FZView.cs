namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-小企业附注界面接口
    /// </summary>
    public interface ITS_CW_FZView
    {
    }
}
