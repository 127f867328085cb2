namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 残疾人就业保障金界面接口
    /// </summary>
    public interface ITS_CBJView
    {
    }
}
