namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-民间非营利组织会计制度界面接口
    /// </summary>
    public interface ITS_CW_MJFYLView
    {
    }
}
