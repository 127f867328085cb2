namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 申报记录查询界面接口
    /// </summary>
    public interface ITS_SB_ResultView
    {
    }
}
