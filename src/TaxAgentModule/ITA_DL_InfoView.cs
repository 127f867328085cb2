namespace Pelbevio.eTax.TaxAgentModule
{
    /// <summary>
    /// 代理机构信息界面接口
    /// </summary>
    public interface ITA_DL_InfoView
    {
    }
}
