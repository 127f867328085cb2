namespace Pelbevio.eTax.OnlineDeclareModule
{
    /// <summary>
    /// 表示层接口
    /// </summary>
    public interface IOD_SSQYDCView
    {
    }
}
