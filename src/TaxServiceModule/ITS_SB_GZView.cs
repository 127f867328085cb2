namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 城建、附加更正申报界面接口
    /// </summary>
    public interface ITS_SB_GZView
    {
    }
}
